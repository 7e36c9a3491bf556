/*
 * Byte keys 1 to 5 for a prop's owner, type, amount, bind and lock.
 */
namespace Hope.Common.Model
{
    /// <summary>
    /// 道具定义
    /// </summary>
    public enum PropEntityCode : byte
    {
        OwnerId = 1,
        PropTypeId = 2,
        Amount = 3,
        Bind = 4,
        Lock = 5,
    }
}
