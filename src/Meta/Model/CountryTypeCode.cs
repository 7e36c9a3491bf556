/*
 * Byte-backed country code: 0 is neutral, 1 to 4 the four factions.
 */
namespace Hope.Common.Meta.Model
{
    public enum CountryTypeCode : byte
    {
        中立 = 0,
        魏 = 1,
        蜀 = 2,
        吴 = 3,
        群 = 4,

    }
}
