/*
 * Byte keys 1 to 14 for faction battle fields: the battle, the faction, a member's name, role and
 * attack count, and timestamps.
 */
namespace Hope.Common.Model
{
    public enum FactionBattleCode : byte
    {
        OwnerId = 1,
        BattleId = 2,
        BattleStatus = 3,
        FactionId = 4,
        TotalScore = 5,
        RewardPaid = 6,
        FactionName = 7,
        FactionMemberId = 8,
        MemberAmount = 9,
        PlayerName = 10,
        Role = 11,
        AttackAmount = 12,
        CreatedAt = 13,
        UpdatedAt = 14
    }
}
