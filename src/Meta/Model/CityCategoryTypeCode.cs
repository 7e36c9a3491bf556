/*
 * Byte-backed city category: 0 for a province city, 1 for a commandery city.
 */
namespace Hope.Common.Meta.Model
{
    public enum CityCategoryTypeCode : byte
    {
        州城 = 0,
        郡城 = 1
    }
}
