/*
 * Byte keys 1 to 3 for invitation owner, faction and creation time.
 */
namespace Hope.Common.Model
{
    /// <summary>
    /// 暂时不用
    /// </summary>
    public enum FactionInvitationCode : byte
    {
        OwnerId = 1,
        FactionId = 2,
        CreatedAt = 3
    }
}
