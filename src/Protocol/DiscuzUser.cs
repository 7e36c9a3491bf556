namespace Hope.Common.Protocol
{
    /// <summary>
    /// Combines identity fields with phone, WeChat and manager flags and a status.
    /// </summary>
    public class DiscuzUser
    {
        public int id;
        public string username;
        public string avatarUrl;


        /// <summary>
        /// 手机绑定标识
        /// </summary>
        public bool mobile_ready;
        /// <summary>
        /// 微信绑定标识
        /// </summary>
        public bool wechat_ready;
        /// <summary>
        /// 管理员标识
        /// </summary>
        public bool game_manager;
        /// <summary>
        /// 0正常 1封号
        /// </summary>
        public PlayerStatus status;
    }
}
