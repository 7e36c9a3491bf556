/*
 * An announcement: a title and its content text.
 */
namespace Hope.Common.Protocol
{
    public class AnnouncementObject
    {
        public string title;
        public string content;
    }
}
