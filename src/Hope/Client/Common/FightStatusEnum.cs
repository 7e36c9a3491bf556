/*
 * Declares a byte-backed enum with no named members, so values are bare bytes.
 */
namespace Hope.Client.Common
{
    public enum FightStatusEnum : byte
    {
    }
}
