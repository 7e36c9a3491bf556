/*
 * Holds activity data shapes: ActivityEntity records an owner's activity type, score and two tags,
 * TaskBarEntity and ActivityReward tag their fields with NetworkDataMember codes, and
 * ActivityPanelItem is a plain holder with no attributes. Within each attributed class every Code
 * is distinct, and it is the code rather than the declaration order that identifies a field, so
 * renumbering one changes how every reader of that field sees it.
 */
namespace Hope.Common.Model
{
    using Hope.Common.Header;
    using Hope.Common.Protocol;
    using MongoDB.Bson;
    using System.Collections.Generic;

    public class ActivityEntity : EntityBase
    {
        [NetworkDataMember(Code = 1)]
        public ObjectId OwnerId { get; set; }

        /// <summary>
        /// 活动编号
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public byte ActivityType { get; set; }

        /// <summary>
        /// 活动积分
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public byte Score { get; set; }

        [NetworkDataMember(Code = 4)]
        public string Tag1 { get; set; }


        [NetworkDataMember(Code = 5)]
        public string Tag2 { get; set; }

        /// <summary>
        /// Data is the only ActivityEntity property without a NetworkDataMember code, and it starts
        /// out null because it has no initializer.
        /// </summary>
        public Dictionary<byte, object> Data { get; set; }

    }
    public class TaskBarEntity
    {
        [NetworkDataMember(Code = 1)]
        public byte Id { get; set; }

        /// <summary>
        /// 活动编号
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public byte Code { get; set; }

        /// <summary>
        /// 活动名称
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public string Title { get; set; }

        /// <summary>
        /// 活动描述
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public string Content { get; set; }

    }

    /// <summary>
    /// The five Reward flags use codes 81 to 85, leaving a gap after TotalScore's code 2; new flags
    /// need codes that do not collide with these.
    /// </summary>
    public class ActivityReward
    {
        [NetworkDataMember(Code = 1)]
        public ObjectId Id { get; set; }

        /// <summary> 
        /// 总分
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public byte TotalScore { get; set; }

        /// <summary>
        /// 奖励1
        /// </summary>
        [NetworkDataMember(Code = 81)]
        public bool Reward1 { get; set; }


        /// <summary>
        /// 奖励2
        /// </summary>
        [NetworkDataMember(Code = 82)]
        public bool Reward2 { get; set; }

        /// <summary>
        /// 奖励3
        /// </summary>
        [NetworkDataMember(Code = 83)]
        public bool Reward3 { get; set; }

        /// <summary>
        /// 奖励4
        /// </summary>
        [NetworkDataMember(Code = 84)]
        public bool Reward4 { get; set; }

        /// <summary>
        /// 奖励5
        /// </summary>
        [NetworkDataMember(Code = 85)]
        public bool Reward5 { get; set; }
    }

    /// <summary>
    /// ActivityPanelItem carries no NetworkDataMember codes, and Available and UnAvailableAlert are
    /// set independently, with nothing here keeping them consistent.
    /// </summary>
    public class ActivityPanelItem
    {
        public byte ActivityId { get; set; }

        public string Tag1 { get; set; }

        public string Tag2 { get; set; }

        public bool Available { get; set; }

        public string UnAvailableAlert { get; set; }
    }
}
