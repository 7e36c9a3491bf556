/*
 * Byte keys 1 to 5 for owner, friend, message text, chat type and time.
 */
namespace Hope.Common.Model
{
    /// <summary>
    /// 聊天记录定义
    /// </summary>
    public enum FriendChatHistoryEntityCode : byte
    {
        OwnerId = 1,
        FriendId = 2,
        Message = 3,
        FriendChatHistoryType = 4,
        CreatedAt = 5
    }
}
