/*
 * Byte-backed check-in state: unavailable, can check in, checked in, can make up.
 */
namespace Hope.Common.Model
{
    public enum DailyCheckinStatus : byte
    {
        不可用 = 0,
        可签到 = 1,
        已签到 = 2,
        可补签 = 3
    }
}
