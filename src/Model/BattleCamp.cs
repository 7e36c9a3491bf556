/*
 * Byte-backed battle side codes starting at 1: red, blue, or draw (3).
 */
namespace Hope.Common.Model
{
    public enum BattleCamp : byte
    {
        红方 = 1,
        蓝方 = 2,
        平局 = 3
    }
}
