/*
 * Byte-backed work state: idle, upgrading, producing, awaiting collection, numbered 0 to 3.
 */
namespace Hope.Common.Model
{
    public enum SLGWorkingStatus : byte
    {
        空闲中 = 0,
        升级中 = 1,
        生产中 = 2,
        待领取 = 3,
    }
}
