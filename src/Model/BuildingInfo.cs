/*
 * Describes one building for the network layer: its working status, id, level and total upgrade
 * seconds, each property tagged with a NetworkDataMember code, here 1, 2, 3 and 5.
 */
using Hope.Common.Protocol;

namespace Hope.Common.Model
{
    public class BuildingInfo
    {
        /// <summary>
        /// 建筑状态
        /// </summary>
        [NetworkDataMember(Code = 1)]
        public SLGWorkingStatus WorkingStatus { get; set; }
        /// <summary>
        /// 建筑ID
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public byte BuildingId { get; set; }
        /// <summary>
        /// 建筑等级
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public byte Level { get; set; }

        /// <summary>
        /// 升级总时长
        /// </summary>
        [NetworkDataMember(Code = 5)]
        public int UpgradeTotalSecond { get; set; }
    }
}
