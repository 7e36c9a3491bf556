/*
 * Byte-backed list, add, delete and update operation codes, numbered from 0.
 */
namespace Hope.Common.Code
{
    public enum TableOperationCode : byte
    {
        List = 0,
        Add = 1,
        Delete = 2,
        Update = 3,
    }
}
