/*
 * Byte-backed city state: 0 when idle, 1 while in battle.
 */
namespace Hope.Common.Meta.Model
{
    public enum CityStatus : byte
    {
        空闲中 = 0,
        战斗中 = 1
    }
}
