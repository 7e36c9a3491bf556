/*
 * Byte keys 1 to 6: owner, candidate, character number, name, level and creation time.
 */
namespace Hope.Common.Model
{
    /// <summary>
    /// 好友推荐玩家定义
    /// </summary>
    public enum FriendCandidateEntityCode : byte
    {
        OwnerId =1,
        CandidateId = 2,
        CharacterId = 3,
        Name =4,
        Level = 5,
        CreatedAt = 6
    }
}
