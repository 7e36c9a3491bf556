/*
 * Byte-backed VIP ranks numbered 1 to 12 from commoner to emperor; zero names no rank.
 */
namespace Hope.Common.Model
{
    public enum VIPType : byte
    {
        布衣 = 1,
        县令 = 2,
        太守 = 3,
        太尉 = 4,
        大将军 = 5,
        大司马 = 6,
        太傅 = 7,
        丞相 = 8,
        蜀王 = 9,
        吴王 = 10,
        魏王 = 11,
        帝王 = 12
    }
}
