/*
 * Byte-backed tile contents: empty land (0), castle (1), or one of four resources.
 */
namespace Hope.Common.Model
{
    public enum SLGResourceType : byte
    {
        空地 = 0,
        城堡 = 1,
        精铁 = 2,
        木材 = 3,
        粮食 = 4,
        矿石 = 5
    }
}
