/*
 * Byte keys 1 to 6 for faction candidate fields such as name, level and race.
 */
namespace Hope.Common.Model
{
    public enum FactionCandidateCode : byte
    {
        OwnerId = 1,
        PlayerName = 2,
        PlayerLevel = 3,
        PlayerRace = 4,
        FactionId = 5,
        CreatedAt = 6
    }
}
