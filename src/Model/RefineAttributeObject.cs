/*
 * Loads one row of the refine-attribute sheet: an id, a level range, an equipment part and a list
 * of gain ranges. LoadFromReader looks each gain name up in MetaTable<GainObject>, so that table
 * must already be loaded. Insert then registers the row in MetaTable<RefineAttributeObject>, keyed
 * by Id.
 */
using ExcelDataReader;
using Hope.Common.Meta;
using Hope.Common.Meta.Model;
using Hope.Common.Protocol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Hope.Common.Model
{
    public class RefineAttributeObject : IExcelRow
    {
        public int Id;
        public int LevelMin;
        public int LevelMax;
        public EquipmentPartTypeCode Part;
        public List<RefineRange> RefineRanges = new List<RefineRange>();

        public void LoadFromReader(IExcelDataReader reader, Action<string> log)
        {
            // Id is read outside the try, so a failure here reaches the caller, while later
            // failures are logged with this Id.
            Id = MetaFactory.ReadStreamInt(reader, 0);

            try
            {
                LevelMin = MetaFactory.ReadStreamInt(reader, 1);
                LevelMax = MetaFactory.ReadStreamInt(reader, 2);
                // If the part name does not parse, Part keeps its current value and only a log
                // line is written.
                var partName = reader.GetValue(3).ToString();
                if (Enum.TryParse(partName, out EquipmentPartTypeCode part))
                    Part = part;
                else
                    log.Invoke($"RefineAttributeObject 错误的部位:{reader.GetValue(3)?.ToString()}");

                // Column 4 holds entries joined by '#', each written as
                // Name=normalMin-normalMax-highMin-highMax, for example Name=1-5-6-10.
                var gainsColumn = reader.GetString(4);
                var gainEntries = gainsColumn.Split('#');

                foreach (var item in gainEntries)
                {
                    var nameAndRange = item.Split('=');
                    var gainName = nameAndRange[0];
                    var gain = MetaTable<GainObject>.ItemList.FirstOrDefault(p => p.Name == gainName);
                    // An unknown gain name is logged and skipped, and the remaining entries still
                    // load.
                    if (gain == null)
                    {
                        log.Invoke($"RefineAttributeObject 错误的炼化属性:{gainName}");
                        continue;
                    }


                    // A missing '=' or fewer than four bounds throws. The catch then logs the row
                    // and stops, and ranges already added stay in the list.
                    var bounds = nameAndRange[1].Split('-');
                    var normalMin = Convert.ToInt32(bounds[0]);
                    var normalMax = Convert.ToInt32(bounds[1]);
                    var highMin = Convert.ToInt32(bounds[2]);
                    var highMax = Convert.ToInt32(bounds[3]);

                    {
                        var refineRange = new RefineRange
                        {
                            Gain = gain,
                            NormalMin = normalMin,
                            NormalMax = normalMax,
                            HighMin = highMin,
                            HighMax = highMax
                        };
                        this.RefineRanges.Add(refineRange);
                    }
                }
            }
            catch (Exception)
            {
                log.Invoke($"RefineAttributeObject 解析第{Id}行出错");
            }
        }

        public bool Insert()
        {
            // A row whose Id is already present replaces the earlier object at the same list
            // position. Both branches return true.
            var existing = MetaTable<RefineAttributeObject>.ItemList.FirstOrDefault(p => p.Id == Id);
            if (existing != null)
            {
                var index = MetaTable<RefineAttributeObject>.ItemList.IndexOf(existing);
                MetaTable<RefineAttributeObject>.ItemList[index] = this;
                return true;
            }
            else
            {
                MetaTable<RefineAttributeObject>.Insert(this);
                return true;
            }
        }
    }

    /// <summary>
    /// One gain's normal and high value bounds as read from the sheet.
    /// </summary>
    public class RefineRange
    {
        public GainObject Gain;
        public int NormalMin;
        public int NormalMax;
        public int HighMin;
        public int HighMax;
    }
}
