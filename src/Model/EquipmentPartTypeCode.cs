/*
 * Byte-backed equipment parts numbered from 1; zero matches no named part.
 */
namespace Hope.Common.Model
{
    public enum EquipmentPartTypeCode : byte
    {
        武器 = 1,
        项链 = 2,
        衣服 = 3,
        护腿 = 4,
        靴子 = 5,
    }
}
