/*
 * Defines the faction data records: the faction itself, its event log, members, join candidates,
 * invitations, battle rounds and per-battle rankings for factions and members. Each of these is an
 * EntityBase, and most carry a FactionId back to a faction. Two plain contract classes hold ranked
 * rows with a byte Rank and no EntityBase base. Declaration order does not follow
 * NetworkDataMember code order, so codes must be read from the attributes and not inferred from
 * position. DateTime members marked with BsonDateTimeOptions Kind Local come back from the MongoDB
 * driver in local time on read.
 */
using Hope.Common.Code;
using Hope.Common.Header;
using Hope.Common.Protocol;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Hope.Common.Model
{
  /// <summary>
  /// Codes here run 1 to 9 and 12 to 15, leaving 10 and 11 unused. Codes 8 and 12 are declared
  /// before 2.
  /// </summary>
  public class FactionEntity : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public int Number { get; set; }

    [NetworkDataMember(Code = 8)]
    public ObjectId LeaderId { get; set; }

    [NetworkDataMember(Code = 12)]
    public string LeaderName { get; set; }

    [NetworkDataMember(Code = 2)]
    public string Name { get; set; }

    [NetworkDataMember(Code = 3)]
    public byte Level { get; set; }

    [NetworkDataMember(Code = 4)]
    public string Announcement { get; set; }

    /// <summary>
    /// JoinedAmount and MaxAmount are bytes, so each holds only values from 0 to 255.
    /// </summary>
    [NetworkDataMember(Code = 5)]
    public byte JoinedAmount { get; set; }

    [NetworkDataMember(Code = 6)]
    public byte MaxAmount { get; set; }

    [NetworkDataMember(Code = 7)]
    public int Contribution { get; set; }

    [NetworkDataMember(Code = 13)]
    public int Cost { get; set; }

    [NetworkDataMember(Code = 9)]
    public int Money { get; set; }

    [NetworkDataMember(Code = 14)]
    public int FactionBattleScore { get; set; }

    /// <summary>
    /// CreatedAt and UpdatedAt here are stored through BSON but carry no NetworkDataMember code,
    /// unlike the same members on the other faction records.
    /// </summary>
    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    public DateTime CreatedAt { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    public DateTime UpdatedAt { get; set; }

    [NetworkDataMember(Code = 15)]
    public string ShortName { get; set; }
  }

  /// <summary>
  /// Holds a text entry tied to a faction by FactionId. Its timestamps use codes 10 and 11, leaving
  /// 3 through 9 unused.
  /// </summary>
  public class FactionEventLogEntity : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId FactionId { get; set; }

    [NetworkDataMember(Code = 2)]
    public string Content { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 10)]
    public DateTime CreatedAt { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 11)]
    public DateTime UpdatedAt { get; set; }
  }

  /// <summary>
  /// Among its declared members, only FactionId is an ObjectId link. Codes 11 and 14 are unused,
  /// and Level and Race take 12 and 13 though declared second and third.
  /// </summary>
  public class FactionMemberEntity : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId FactionId { get; set; }

    [NetworkDataMember(Code = 12)]
    public byte Level { get; set; }

    [NetworkDataMember(Code = 13)]
    public byte Race { get; set; }

    [NetworkDataMember(Code = 2)]
    public FactionRoleType Role { get; set; }

    [NetworkDataMember(Code = 3)]
    public int Contribution { get; set; }

    [NetworkDataMember(Code = 15)]
    public int FactionBattleScore { get; set; }

    [NetworkDataMember(Code = 4)]
    public int ParticipationTimes { get; set; }

    /// <summary>
    /// TotalScore is an int here and in FactionBattleRankEntity, while FactionBattleEntity and
    /// FactionMemberRankEntity use long.
    /// </summary>
    [NetworkDataMember(Code = 5)]
    public int TotalScore { get; set; }

    [NetworkDataMember(Code = 6)]
    public int SingleMaxScore { get; set; }

    [NetworkDataMember(Code = 7)]
    public int BattleWinAmount { get; set; }

    [NetworkDataMember(Code = 8)]
    public int BattleFailAmount { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 9)]
    public DateTime CreatedAt { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 10)]
    public DateTime UpdatedAt { get; set; }
  }

  /// <summary>
  /// Holds its own name, level and race fields beside the two ObjectIds. PlayerLevel is a byte
  /// here, while PlayerEntity.Level is an int, so levels above 255 do not fit.
  /// </summary>
  public class FactionCandidate : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId OwnerId { get; set; }

    [NetworkDataMember(Code = 2)]
    public string PlayerName { get; set; }

    [NetworkDataMember(Code = 3)]
    public byte PlayerLevel { get; set; }

    [NetworkDataMember(Code = 4)]
    public RaceTypeCode PlayerRace { get; set; }

    [NetworkDataMember(Code = 5)]
    public ObjectId FactionId { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 6)]
    public DateTime CreatedAt { get; set; }
  }

  /// <summary>
  /// CreatedAt is a string without BsonDateTimeOptions, so it is stored and sent as text rather
  /// than as a BSON date. Codes 2 to 4 are unused.
  /// </summary>
  public class FactionInvitation : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId OwnerId { get; set; }

    [NetworkDataMember(Code = 5)]
    public ObjectId FactionId { get; set; }

    [NetworkDataMember(Code = 6)]
    public string CreatedAt { get; set; }
  }

  /// <summary>
  /// Has no FactionId. BattleId is the int value that FactionBattleRankEntity and
  /// FactionMemberRankEntity also carry, so rows are matched to a battle by that number.
  /// </summary>
  public class FactionBattleEntity : EntityBase
  {
    [NetworkDataMember(Code = 2)]
    public int BattleId { get; set; }

    [NetworkDataMember(Code = 3)]
    public FactionBattleStatus BattleStatus { get; set; }

    [NetworkDataMember(Code = 5)]
    public long TotalScore { get; set; }

    /// <summary>
    /// RewardPaid is false on a new instance until set.
    /// </summary>
    [NetworkDataMember(Code = 6)]
    public bool RewardPaid { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 13)]
    public DateTime CreatedAt { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 14)]
    public DateTime UpdatedAt { get; set; }
  }

  /// <summary>
  /// MemberAmount and TotalScore are ints here, while FactionBattleRankContract uses a byte and a
  /// long. A MemberAmount above 255 does not fit the contract without a cast.
  /// </summary>
  public class FactionBattleRankEntity : EntityBase
  {
    [NetworkDataMember(Code = 2)]
    public int BattleId { get; set; }

    [NetworkDataMember(Code = 4)]
    public ObjectId FactionId { get; set; }

    [NetworkDataMember(Code = 7)]
    public string FactionName { get; set; }

    [NetworkDataMember(Code = 9)]
    public int MemberAmount { get; set; }

    [NetworkDataMember(Code = 5)]
    public int TotalScore { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 13)]
    public DateTime CreatedAt { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 14)]
    public DateTime UpdatedAt { get; set; }
  }

  /// <summary>
  /// Holds both OwnerId and FactionMemberId, plus the faction and player names as text, and has no
  /// UpdatedAt. Codes 3, 6 and 9 are unused.
  /// </summary>
  public class FactionMemberRankEntity : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId OwnerId { get; set; }

    [NetworkDataMember(Code = 8)]
    public ObjectId FactionMemberId { get; set; }

    [NetworkDataMember(Code = 2)]
    public int BattleId { get; set; }

    [NetworkDataMember(Code = 4)]
    public ObjectId FactionId { get; set; }

    [NetworkDataMember(Code = 7)]
    public string FactionName { get; set; }

    [NetworkDataMember(Code = 10)]
    public string PlayerName { get; set; }

    [NetworkDataMember(Code = 11)]
    public FactionRoleType Role { get; set; }

    /// <summary>
    /// AttackAmount is a byte, limited to 0 to 255.
    /// </summary>
    [NetworkDataMember(Code = 12)]
    public byte AttackAmount { get; set; }

    [NetworkDataMember(Code = 5)]
    public long TotalScore { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 13)]
    public DateTime CreatedAt { get; set; }
  }

  /// <summary>
  /// Not an EntityBase and has no ObjectId. Codes run 1 to 4 in declaration order, and Rank as a
  /// byte reaches at most 255.
  /// </summary>
  public class FactionBattleRankContract
  {
    [NetworkDataMember(Code = 1)]
    public byte Rank { get; set; }

    [NetworkDataMember(Code = 2)]
    public string FactionName { get; set; }

    [NetworkDataMember(Code = 3)]
    public byte MemberAmount { get; set; }

    [NetworkDataMember(Code = 4)]
    public long TotalScore { get; set; }
  }

  /// <summary>
  /// Pairs a byte Rank with PlayerName, Role and a long TotalScore, the same type as
  /// FactionMemberRankEntity.TotalScore.
  /// </summary>
  public class FactionMemberRankContract
  {
    [NetworkDataMember(Code = 1)]
    public byte Rank { get; set; }

    [NetworkDataMember(Code = 2)]
    public string PlayerName { get; set; }

    [NetworkDataMember(Code = 3)]
    public FactionRoleType Role { get; set; }

    [NetworkDataMember(Code = 4)]
    public long TotalScore { get; set; }
  }
}
