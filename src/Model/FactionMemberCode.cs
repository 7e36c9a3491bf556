/*
 * Byte keys 1 to 15 for a member's faction, role, contribution and battle record, with name,
 * level, race and offline minutes after the timestamps.
 */
namespace Hope.Common.Model
{
    public enum FactionMemberCode : byte
    {
        FactionId = 1,
        Role = 2,
        Contribution = 3,
        ParticipationTimes = 4,
        TotalScore = 5,
        SingleMaxScore = 6,
        BattleWinAmount = 7,
        BattleFailAmount = 8,
        CreatedAt = 9,
        UpdatedAt = 10,
        PlayerName = 11,
        Level = 12,
        Race = 13,
        OfflineMinutes = 14,
        FactionBattleScore = 15
    }
}
