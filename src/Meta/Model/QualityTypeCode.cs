/*
 * Byte-backed quality colours white, blue, red and gold, plus 4 for other.
 */
namespace Hope.Common.Meta.Model
{
    public enum QualityTypeCode : byte
    {
        白色 = 0,
        蓝色 = 1,
        红色 = 2,
        金色 = 3,
        其他 = 4,
    }
}
