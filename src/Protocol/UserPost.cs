/*
 * Holds the text content of a post.
 */
namespace Hope.Common.Protocol
{
    public class UserPost
    {
        public string content;
    }
}
