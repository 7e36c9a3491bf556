/*
 * Holds a user id with a nickname and a head image URL.
 */
namespace Hope.Common.Protocol
{
    public class WechatObject
    {
        public int user_id;
        public string nickname;
        public string headimgurl;
    }
}
