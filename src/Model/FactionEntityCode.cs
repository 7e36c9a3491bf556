/*
 * Byte keys 1 to 15 for faction fields; LeaderName, Cost, FactionBattleScore and ShortName come
 * after the creation and update timestamps.
 */
namespace Hope.Common.Model
{
    public enum FactionEntityCode : byte
    {
        Number = 1,
        Name = 2,
        Level = 3,
        Announcement = 4,
        JoinedAmount = 5,
        MaxAmount = 6,
        Contribution = 7,
        LeaderId = 8,
        Money = 9,
        CreatedAt = 10,
        UpdatedAt = 11,
        LeaderName = 12,
        Cost = 13,
        FactionBattleScore = 14,
        ShortName = 15
    }
}
