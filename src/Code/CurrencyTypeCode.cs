/*
 * Declares a byte-backed enum with no named members, so values are bare bytes.
 */
namespace Hope.Common.Code
{
    public enum CurrencyTypeCode : byte
    {
    }
}
