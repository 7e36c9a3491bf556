namespace Hope.Common.Model
{
    /// <summary>
    /// 战斗阶段
    /// </summary>
    public enum BattleStageTypeCode : byte
    {
        /// <summary>
        /// 战斗界面还没显示，准备用于玩家指令输入的数据
        /// </summary>
        准备中 = 0,
        /// <summary>
        /// 战斗阶段开始
        /// </summary>
        开始 = 1,
        /// <summary>
        /// 战斗阶段结束
        /// </summary>
        结束 = 2
    }
}
