using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
    /// <summary>
    /// 用于展示的地块基础数据
    /// </summary>
    public class LandInfo
    {
        /// <summary>
        /// 坐标
        /// </summary>
        [NetworkDataMember(Code = 1)]
        public LandVector Lv { get; set; }

        /// <summary>
        /// 所有者Id
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public ObjectId MasterId { get; set; }

        /// <summary>
        /// 城主名称
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public string MasterName { get; set; }

        /// <summary>
        /// 城主门派名称
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public string FactionShortName { get; set; }

        /// <summary>
        /// 地块类型
        /// </summary>
        [NetworkDataMember(Code = 5)]
        public SLGResourceType ResourceType { get; set; }

        /// <summary>
        /// 基本生产速度 末法时刻 展示
        /// </summary>
        [NetworkDataMember(Code = 6)]
        public int BaseSpeed { get; set; }

        /// <summary>
        /// 额外生产速度 福地洞天
        /// </summary>
        [NetworkDataMember(Code = 7)]
        public int ExtraSpeed { get; set; }

        /// <summary>
        /// Amount still left to collect on this plot.
        /// </summary>
        [NetworkDataMember(Code = 8)]
        public int TotalRemain { get; set; }

        /// <summary>
        /// Amount already collected from this plot.
        /// </summary>
        [NetworkDataMember(Code = 9)]
        public int TotalCollected { get; set; }

        /// <summary>
        /// 战斗状态
        /// </summary>
        [NetworkDataMember(Code = 10)]
        public SLGLandBattleStatus BattleStatus { get; set; }

        /// <summary>
        /// 所有者门派Id
        /// </summary>
        [NetworkDataMember(Code = 11)]
        public ObjectId FactionId { get; set; }

        /// <summary>
        /// 城池等级
        /// </summary>
        [NetworkDataMember(Code = 12)]
        public byte Level { get; set; }
    }
}
