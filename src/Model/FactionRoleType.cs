/*
 * Byte-backed faction rank from leader (0) through deputy and elite to member (3).
 */
namespace Hope.Common.Model
{
    public enum FactionRoleType : byte
    {
        帮主 = 0,
        副帮主 = 1,
        精英 = 2,
        成员 = 3
    }
}
