/*
 * Configuration row for one VIP level: the recharge amount and the currency it grants, the
 * donation needed to level up, the refund on levelling up, and timestamps.
 */
using Hope.Common.Header;
using Hope.Common.Protocol;
using System;

namespace Hope.Common.Model
{
    /// <summary>
    /// VIP等级配置
    /// </summary>
    public class VIPEntity : EntityBase
    {
        /// <summary>
        /// VIP等级
        /// </summary>
        [NetworkDataMember(Code = 1)]
        public byte Level { get; set; }

        /// <summary>
        /// 单笔充值额度
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public int PayRMB { get; set; }

        /// <summary>
        /// 单笔获得元宝数量
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public int PayYB { get; set; }

        /// <summary>
        /// 升级所需捐赠元宝数
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public int DonateYB { get; set; }

        /// <summary>
        /// 升级返还元宝数量
        /// </summary>
        [NetworkDataMember(Code = 5)]
        public int ReturnYB { get; set; }

        /// <summary>
        /// Has no default, so it stays DateTime.MinValue unless set.
        /// </summary>
        [NetworkDataMember(Code = 6)]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Defaults to the local time at construction. Unlike the log entities, neither timestamp
        /// here carries a local-kind BSON option.
        /// </summary>
        [NetworkDataMember(Code = 7)]
        public DateTime UpdatedAt { get; set; } = DateTime.Now;
    }
}
