/*
 * Byte-backed hit result: 0 for none, 1 for a miss, 2 for attacked.
 */
namespace Hope.Common.Model
{
    public enum Affectype:byte
    {
        NULL =0,
        Miss = 1,
        Attacked = 2
    }
}
