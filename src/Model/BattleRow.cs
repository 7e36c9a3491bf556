namespace Hope.Common.Model
{
    /// <summary>
    /// 战斗排
    /// </summary>
    public enum BattleRow:byte
    {
        /// <summary>
        /// 前排
        /// </summary>
        前排 = 1,
        /// <summary>
        /// 后排
        /// </summary>
        后排 = 2
    }
}
