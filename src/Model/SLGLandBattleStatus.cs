/*
 * Byte-backed land battle state: idle (0), preparing for battle (1), fighting (2).
 */
namespace Hope.Common.Model
{
    public enum SLGLandBattleStatus : byte
    {
        空闲中 = 0,
        准备战斗 = 1,
        战斗中 = 2
    }
}
