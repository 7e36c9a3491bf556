/*
 * Byte-backed troop types for attack, physical defence, magic defence and speed, 0–3.
 */
namespace Hope.Common.Model
{
    public enum ArmEnumType : byte
    {
        攻击兵 = 0,
        物防兵 = 1,
        法防兵 = 2,
        速度兵 = 3
    }
}
