/*
 * Byte-backed codes naming seven table kinds, numbered 0 through 6 without gaps.
 */
namespace Hope.Common.Code
{
    public enum TableTypeCode : byte
    {
        Character = 0,
        Prop = 1,
        Animal = 2,
        Buddy = 3,
        Friend = 4,
        TaskBar = 5,
        Activity = 6
    }
}
