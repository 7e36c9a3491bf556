namespace Hope.Common.Model
{
    /// <summary>
    /// 指令输入阶段
    /// </summary>
    public enum InputStageTypeCode : byte
    {
        /// <summary>
        /// 准备
        /// </summary>
        Ready = 0,
        /// <summary>
        /// 玩家角色
        /// </summary>
        Character = 1,
        /// <summary>
        /// 武将
        /// </summary>
        Animal = 2
    }
}
