/*
 * Byte-backed march state: en route (0), in progress (1), returning (2).
 */
namespace Hope.Common.Model
{
    public enum FormationStatus : byte
    {
        途中 = 0,
        进行中 = 1,
        返回 = 2
    }
}
