/*
 * Byte-backed codes for spell categories, numbered consecutively from 0 through 10.
 */
namespace Hope.Common.Code
{
    public enum SpellCategoryCode : byte
    {
        风 = 0,
        火 = 1,
        雷 = 2,
        水 = 3,
        混乱 = 4,
        封印 = 5,
        毒 = 6,
        睡 = 7,
        忘 = 8,
        鬼火 = 9,
        吸血 = 10
    }
}
