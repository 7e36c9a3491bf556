/*
 * Holds milestone flags, a list of short award ids and an int-to-int milestone map.
 */
using Hope.Common.Header;
using Hope.Common.Protocol;
using System.Collections.Generic;

namespace Hope.Common.Model
{
  public class MileStoneEntity : EntityBase
  {
    [NetworkDataMember(Code = 4)]
    public bool DayFreeRecruitment { get; set; }

    [NetworkDataMember(Code = 5)]
    public bool RefAward { get; set; }

    [NetworkDataMember(Code = 6)]
    public List<short> SingleAwardList { get; set; } = new List<short>();

    /// <summary>
    /// MileStoneDictionary is a public field, not a property, and has no NetworkDataMember code.
    /// </summary>
    public Dictionary<int, int> MileStoneDictionary = new Dictionary<int, int>();
  }
}
