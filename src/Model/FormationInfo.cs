using MongoDB.Bson;
using Hope.Common.Protocol;

namespace Hope.Common.Model
{
    /// <summary>
    /// 简单军队信息,展示用
    /// </summary>
    public class FormationHeaderInfo
    {
        /// <summary>
        /// 队伍Id
        /// </summary>
        [NetworkDataMember(Code = 1)]
        public ObjectId FormationId { get; set; }

        /// <summary>
        /// 队伍动作
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public FormationAction FormationAction { get; set; }

        /// <summary>
        /// 队伍状态
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public FormationStatus FormationStatus { get; set; }

        /// <summary>
        /// 预计总消耗时间（秒）
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public int TotalSecond { get; set; }

        /// <summary>
        /// 已消耗时间（秒）
        /// </summary>
        [NetworkDataMember(Code = 5)]
        public int PastSecond { get; set; }

        /// <summary>
        /// 目标坐标
        /// </summary>
        [NetworkDataMember(Code = 6)]
        public LandVector TargetVector { get; set; }

        /// <summary>
        /// 目标基建类型
        /// </summary>
        [NetworkDataMember(Code = 7)]
        public SLGResourceType ResourceType { get; set; }
    }

    /// <summary>
    /// 队伍完整信息 已改为动态生成，因为需要实时计算路线 在展示的时候动态结算路线剩余时间
    /// </summary>
    public class FormationFullInfo : FormationHeaderInfo
    {
        /// <summary>
        /// 所有者昵称
        /// </summary>
        [NetworkDataMember(Code = 20)]
        public string OwnerName { get; set; }

        /// <summary>
        /// 所有者门派简名
        /// </summary>
        [NetworkDataMember(Code = 21)]
        public string OwnerFactionShortName { get; set; }

        /// <summary>
        /// 目标主人昵称
        /// </summary>
        [NetworkDataMember(Code = 22)]
        public string TargetName { get; set; }

        /// <summary>
        /// 目标门派简名
        /// </summary>
        [NetworkDataMember(Code = 23)]
        public string TargetFactionShortName { get; set; }

        /// <summary>
        /// 起始坐标
        /// </summary>
        [NetworkDataMember(Code = 24)]
        public LandVector OwnerVector { get; set; }

        /// <summary>
        /// 总兵力
        /// </summary>
        [NetworkDataMember(Code = 25)]
        public int TotalSoldierAmount { get; set; }
    }
}
