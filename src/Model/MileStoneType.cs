/*
 * Unlike the byte-backed codes here, this enum keeps the default int base, and only its first
 * member has an explicit value, so each counter is numbered by its position.
 */
namespace Hope.Common.Model
{
    public enum MileStoneType
    {
        充值次数 = 0,               //用于统计玩家充值金额大于0的充值次数
        /// <summary>
        /// Inserting a member mid-list shifts every later value, so 等级礼包10级 is 5 and the last
        /// counter is 29; append new counters at the end.
        /// </summary>
        领取首冲礼包,
        每日高级藏宝图使用次数,
        每日挑战神将次数,
        免费招募,
        等级礼包10级,
        等级礼包20级,
        等级礼包30级,
        等级礼包40级,
        等级礼包50级,
        等级礼包60级,
        等级礼包70级,
        等级礼包80级,
        等级礼包90级,
        等级礼包100级,
        兑换礼包码,
        每日体力药水购买次数,
        每日中号体力药水购买次数,
        每日大号体力药水购买次数,
        每日微信分享次数,
        超级月卡剩余次数,
        至尊月卡剩余次数,
        每日超级月卡领取次数,
        每日至尊月卡领取次数,
        每日领取官职工资次数,
        每日十连招次数,
        每日十连抽次数,
        每日VIP领取银币次数,
        每日VIP领取元宝次数,
        每日领取分时段体力次数
    }
}
