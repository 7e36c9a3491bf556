/*
 * Byte-backed listing states from pending deduction (0) through queued, listed, sold out, delisted
 * and closed to force-closed (6).
 */
namespace Hope.Common.Protocol
{
    public enum BazaarStatusTypeCode : byte
    {
        待扣除 = 0,
        排队中 = 1,
        已上架 = 2,
        已售罄 = 3,
        已下架 = 4,
        已关闭 = 5,

        /// <summary>
        /// 待付款状态的保质期内可以强制关闭商品
        /// </summary>
        强制关闭 = 6
    }
}
