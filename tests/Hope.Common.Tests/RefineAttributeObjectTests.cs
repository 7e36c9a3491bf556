/*
 * Three rows of a CSV sheet are loaded into RefineAttributeObject rows, and the shared MetaTable
 * is checked after each insert. Gain objects named Attack and Speed are inserted first so gain
 * names in the sheet can resolve. Problems with a row are sent to the log callback. ItemList is
 * read once and still shows later inserts.
 */
using ExcelDataReader;
using Hope.Common.Meta;
using Hope.Common.Meta.Model;
using Hope.Common.Model;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace Hope.Common.Tests
{
    public class RefineAttributeObjectTests
    {
        [Fact]
        public void RowsFromASheetLandInTheTable()
        {
            // ExcelDataReader needs the code page provider registered on .NET Core before it can
            // decode the file.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            MetaTable<GainObject>.Insert(new GainObject { Name = "Attack" });
            MetaTable<GainObject>.Insert(new GainObject { Name = "Speed" });
            var log = new List<string>();
            var table = MetaTable<RefineAttributeObject>.ItemList;

            using (var stream = File.OpenRead(Path.Combine("Data", "refine.csv")))
            using (var reader = ExcelReaderFactory.CreateCsvReader(stream, new ExcelReaderConfiguration { FallbackEncoding = Encoding.UTF8 }))
            {
                // Each call advances one row, loads it with errors collected in the log, and
                // requires Insert to return true.
                void LoadNextRow()
                {
                    reader.Read();
                    var row = new RefineAttributeObject();
                    row.LoadFromReader(reader, log.Add);
                    Assert.True(row.Insert());
                }

                LoadNextRow();
                var first = Assert.Single(table);
                Assert.Equal(EquipmentPartTypeCode.武器, first.Part);
                Assert.Equal(10, first.LevelMax);
                Assert.Equal(new[] { "Attack", "Speed" }, first.RefineRanges.ConvertAll(r => r.Gain.Name));
                Assert.Equal(new[] { 1, 5, 6, 10 }, new[] { first.RefineRanges[0].NormalMin, first.RefineRanges[0].NormalMax, first.RefineRanges[0].HighMin, first.RefineRanges[0].HighMax });

                LoadNextRow();
                // Even with a bad part and an unknown gain name, the second row is inserted, and
                // only its resolvable gain range is kept.
                Assert.Equal(new[] { "RefineAttributeObject 错误的部位:帽子", "RefineAttributeObject 错误的炼化属性:Unknown" }, log);
                Assert.Equal("Attack", Assert.Single(table[1].RefineRanges).Gain.Name);

                LoadNextRow();
                // The third insert succeeds, yet the count stays at two and the first slot now
                // reads LevelMin 11 with part 衣服, so this insert does not append a third entry.
                Assert.Equal(2, table.Count);
                Assert.Equal(11, table[0].LevelMin);
                Assert.Equal(EquipmentPartTypeCode.衣服, table[0].Part);
            }
        }
    }
}
