namespace Hope.Common.Code
{
    /// <summary>
    /// Members are 0–3. 其他 is 0, so an unset transaction type reads as 其他.
    /// </summary>
    public enum TransactionTypeCode : byte
    {
        /// <summary>
        /// 其他，比如后台加点，但是不能转出
        /// </summary>
        其他 = 0,
        /// <summary>
        /// 充值
        /// </summary>
        充值 = 1,
        /// <summary>
        /// 消费
        /// </summary>
        消费 = 2,
        /// <summary>
        /// 转出到银币
        /// </summary>
        转出 = 3
    }
}
