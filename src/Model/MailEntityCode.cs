/*
 * Byte keys 1 to 8 for a mail's owner, title, content, props, read and received flags, and
 * timestamps.
 */
namespace Hope.Common.Model
{
    /// <summary>
    /// 邮件定义
    /// </summary>
    public enum MailEntityCode : byte
    {
        OwnerId = 1,
        Title = 2,
        Content = 3,
        Props = 4,
        IsRead = 5,
        IsReceived = 6,
        CreatedAt = 7,
        UpdatedAt = 8
    }
}
