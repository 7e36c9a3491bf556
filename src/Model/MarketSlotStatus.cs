namespace Hope.Common.Model
{
    /// <summary>
    /// 待上架 is 0, so an unset slot reads as awaiting listing.
    /// </summary>
    public enum MarketSlotStatus : byte
    {
        /// <summary>
        /// 老板发起上架请求
        /// </summary>
        待上架 = 0,

        /// <summary>
        /// 商品已上架，但是没有卖完
        /// </summary>
        出售中 = 1,

        /// <summary>
        /// 到期
        /// </summary>
        已到期 = 2,
        /// <summary>
        /// 商品已卖完
        /// </summary>
        已售罄 = 3
    }
}
