/*
 * Byte-backed slots 1 to 5; a zero default matches no named member.
 */
namespace Hope.Common.Model
{
    /// <summary>
    /// 战斗单元出手顺序
    /// </summary>
    public enum BattleUnitOrder : byte
    {

        Order1 = 1,
        Order2 = 2,

        Order3 = 3,

        Order4 = 4,

        Order5 = 5

    }
}
