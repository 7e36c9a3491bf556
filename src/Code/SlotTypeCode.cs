namespace Hope.Common.Code
{
    /// <summary>
    /// 物品栏物品类型
    /// </summary>
    public enum SlotTypeCode : byte
    {
        /// <summary>
        /// 普通物品
        /// </summary>
        普通物品 = 0,

        /// <summary>
        /// 任务物品
        /// </summary>
        任务物品 = 1,
        /// <summary>
        /// 武器
        /// </summary>
        武器 = 2,
        /// <summary>
        /// 帽子
        /// </summary>
        帽子 = 3,
        /// <summary>
        /// 鞋子
        /// </summary>
        鞋子 = 4,
        /// <summary>
        /// 项链
        /// </summary>
        项链 = 5,
        /// <summary>
        /// 衣服
        /// </summary>
        衣服 = 6,
    }
}
