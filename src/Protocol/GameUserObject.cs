/*
 * Pairs a user's integer id with a username.
 */
namespace Hope.Common.Protocol
{
    public class GameUserObject
    {
        public int id;
        public string username;
    }
}
