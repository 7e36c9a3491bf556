namespace Hope.Common.Model
{
    /// <summary>
    /// 回合阶段
    /// </summary>
    public enum RoundStageTypeCode : byte
    {
        /// <summary>
        /// 开始
        /// </summary>
        开始 = 0,
        /// <summary>
        /// 片头 检查是否是新回合，并且执行，然后设置下一个阶段标志
        /// </summary>
        片头 = 1,
        /// <summary>
        /// 指令
        /// </summary>
        指令 = 2,
        /// <summary>
        /// 正片
        /// </summary>
        正片 = 3,
        /// <summary>
        /// 片尾
        /// </summary>
        片尾 = 4,
        /// <summary>
        /// 结束
        /// </summary>
        结束 = 5
    }
}
