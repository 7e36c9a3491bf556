/*
 * Declares a byte-backed enum with no named members, so values are bare bytes.
 */
namespace Hope.Client.Common.MetaModel
{
    public enum AnimalCategory : byte
    {
    }
}
