/*
 * Byte-backed code splitting spells into physical (0) and magic (1) kinds.
 */
namespace Hope.Common.Code
{
    public enum SpellTypeCode : byte
    {
        物理 = 0,
        法术 = 1,
    }
}
