/*
 * Byte keys 1 to 5 for a title's owner, text, content, active flag, type.
 */
namespace Hope.Common.Model
{
    public enum TitleEntityCode : byte
    {
        OwnerId = 1,
        Title = 2,
        Content = 3,
        Active = 4,
        TypeId = 5
    }
}
