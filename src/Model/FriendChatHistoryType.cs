namespace Hope.Common.Model
{
    /// <summary>
    /// 聊天记录的类型
    /// </summary>
    public enum FriendChatHistoryType : byte
    {
        /// <summary>
        /// 当前角色发送的消息
        /// </summary>
        发送方 = 0,
        /// <summary>
        /// 当前角色收到的消息
        /// </summary>
        接收方 = 1
    }
}
