/*
 * Byte-backed official position kind: positive (0), negative (1) or king (2).
 */
namespace Hope.Common.Meta.Model
{
    public enum OfficialPositionType : byte
    {
        正面 = 0,
        负面 = 1,
        国王 = 2
    }
}
