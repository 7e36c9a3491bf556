/*
 * Byte keys 1 to 12; after user, part, level and refinement fields come two parallel groups, SB
 * and XQ, each with entity, id and gains.
 */
namespace Hope.Common.Model
{
    /// <summary>
    /// 玩家装备的定义，将来可能要变为多个对象
    /// </summary>
    public enum PlayerEquipmentEntityTypeCode : byte
    {
        UserId = 1,
        Part = 2,
        Level = 3,
        RefineGains = 4,
        UnSavedRefineGains = 5,
        LevelUpPropList = 6,
        SBPropEntity = 7,
        SBPropId = 8,
        SBGains = 9,
        XQPropEntity = 10,
        XQPropId = 11,
        XQGains = 12
    }
}
