namespace Hope.Common.Model
{
    /// <summary>
    /// 好友实体属性定义
    /// </summary>
    public enum FriendEntityCode : byte
    {
        /// <summary>
        ///当前玩家的标识
        /// </summary>
        OwnerId =1,
        /// <summary>
        /// 好友的标识
        /// </summary>
        FriendId = 2,
        /// <summary>
        /// 好友角色的编号
        /// </summary>
        CharacterId = 3,
        /// <summary>
        /// 好友的姓名
        /// </summary>
        Name =4,
        /// <summary>
        /// 好友的等级
        /// </summary>
        Level = 5,
        /// <summary>
        /// 未读消息数目
        /// </summary>
        UnReadMessageCount = 6,
        /// <summary>
        /// 添加好友时间
        /// </summary>
        CreatedAt = 7,
        /// <summary>
        /// 是否在线
        /// </summary>
        IsOnline = 8
    }
}
