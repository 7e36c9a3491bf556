/*
 * Byte-backed faction battle state: ongoing (0), ended normally, or ended abnormally.
 */
namespace Hope.Common.Model
{
    public enum FactionBattleStatus : byte
    {
        进行中 = 0,
        正常结束 = 1,
        异常结束 = 2
    }
}
