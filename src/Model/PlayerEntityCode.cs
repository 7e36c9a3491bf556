/*
 * Byte keys 1 to 27 for player fields, consecutive with no gaps; keys after UpdatedAt (16) add
 * faction, ranking, country and refinement data.
 */
namespace Hope.Common.Model
{


    /// <summary>
    /// 玩家角色实体属性代码
    /// </summary>
    public enum PlayerEntityCode:byte
    {
        UserId = 1,
        PlayerId = 2,
        Name = 3,
        CharacterType = 4,
        Level = 5,
        Exp = 6,
        ExpMax =7,
        MapId = 8,
        X = 9,
        Y = 10,
        Gains = 11,
        Spells = 12,
        Attribute = 13,
        EquipmentGroup = 14,
        CreatedAt = 15,
        UpdatedAt = 16,
        FactionName = 17,
        Charm = 18,
        TotalCost = 19,
        PlayerPower = 20,
        Online = 21,
        TotalPower = 22,
        Title = 23,
        Country = 24,
        UniqueId = 25,
        /// <summary>
        /// RandomSpells and UnSavedRefineGains share names with keys in other entity codes but
        /// carry different numbers, so values are not interchangeable across enums.
        /// </summary>
        RandomSpells = 26,
        UnSavedRefineGains = 27
       
    }
}
