namespace Hope.Common.Model
{
    /// <summary>
    /// 战斗指令类型
    /// </summary>
    public enum BattleInstructionType : byte
    {
        /// <summary>
        /// 普攻
        /// </summary>
        普攻 = 0,
        /// <summary>
        /// 技能
        /// </summary>
        技能 = 1,
        /// <summary>
        /// 道具
        /// </summary>
        道具 = 2,
        /// <summary>
        /// 召唤
        /// </summary>
        召唤 = 3,
        /// <summary>
        /// 召还
        /// </summary>
        召还 = 4,
        /// <summary>
        /// 防御
        /// </summary>
        防御 = 5,
        /// <summary>
        /// 逃跑
        /// </summary>
        逃跑 = 6,
        /// <summary>
        /// 保护
        /// </summary>
        保护 = 7,
        /// <summary>
        /// 捕捉
        /// </summary>
        捕捉 = 8
    }
}
