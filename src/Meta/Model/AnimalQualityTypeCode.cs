namespace Hope.Common.Meta.Model
{
    /// <summary>
    /// 武将品质
    /// </summary>
    public enum AnimalQualityTypeCode : byte
    {
        /// <summary>
        /// 名将
        /// </summary>
        名将 = 0,
        /// <summary>
        /// 神将
        /// </summary>
        神将 = 1,
        /// <summary>
        /// 稀有神将
        /// </summary>
        稀有神将 = 2
    }
}
