namespace Hope.Common.Model
{
    /// <summary>
    /// 排行榜
    /// </summary>
    public enum RankParameter : byte
    {
        /// <summary>
        /// 排行榜用的名次
        /// </summary>
        Rank = 0,

        /// <summary>
        /// 级别
        /// </summary>
        Level = 1,
        /// <summary>
        /// 帮派名称
        /// </summary>
        FactionName = 2,
        /// <summary>
        /// 国家
        /// </summary>
        Country = 3,
        /// <summary>
        /// 玩家姓名
        /// </summary>
        PlayerName =4,
        /// <summary>
        /// 总消费额度
        /// </summary>
        TotalCost = 5,
        /// <summary>
        /// 帮派积分
        /// </summary>
        Power = 6,
        /// <summary>
        /// 武将姓名
        /// </summary>
        AnimalName = 7,
        /// <summary>
        /// 角色类别
        /// </summary>
        CharacterType = 8,
        /// <summary>
        /// 武将数量
        /// </summary>
        TotalAmount = 9,
        /// <summary>
        /// 是否国王
        /// </summary>
        Lord = 10
    }
}
