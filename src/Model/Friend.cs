/*
 * Declares three friend records: a friend entry, a candidate entry and one chat message. Each is
 * an EntityBase that links an OwnerId to another player's ObjectId. In each class, every member
 * carries a NetworkDataMember code numbered consecutively from 1. Each CreatedAt is read back in
 * local time by the MongoDB driver.
 */
using Hope.Common.Code;
using Hope.Common.Header;
using Hope.Common.Protocol;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Hope.Common.Model
{
  public class FriendEntity : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId OwnerId { get; set; }

    [NetworkDataMember(Code = 2)]
    public ObjectId FriendId { get; set; }

    /// <summary>
    /// CharacterId is a byte like PlayerEntity.CharacterType, and Level below is an int as in
    /// PlayerEntity.
    /// </summary>
    [NetworkDataMember(Code = 3)]
    public byte CharacterId { get; set; }

    [NetworkDataMember(Code = 4)]
    public string Name { get; set; }

    [NetworkDataMember(Code = 5)]
    public int Level { get; set; }

    /// <summary>
    /// UnReadMessageCount is a short with a maximum of 32767; in unchecked arithmetic, incrementing
    /// past that wraps to a negative value.
    /// </summary>
    [NetworkDataMember(Code = 6)]
    public short UnReadMessageCount { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 7)]
    public DateTime CreatedAt { get; set; }
  }

  public class FriendCandidateEntity : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId OwnerId { get; set; }

    /// <summary>
    /// CandidateId plays the role that FriendId has in FriendEntity and FriendChatHistoryEntity.
    /// </summary>
    [NetworkDataMember(Code = 2)]
    public ObjectId CandidateId { get; set; }

    [NetworkDataMember(Code = 3)]
    public byte CharacterId { get; set; }

    [NetworkDataMember(Code = 4)]
    public string Name { get; set; }

    [NetworkDataMember(Code = 5)]
    public int Level { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 6)]
    public DateTime CreatedAt { get; set; }
  }

  public class FriendChatHistoryEntity : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId OwnerId { get; set; }

    [NetworkDataMember(Code = 2)]
    public ObjectId FriendId { get; set; }

    [NetworkDataMember(Code = 3)]
    public string Message { get; set; }

    /// <summary>
    /// The property shares its name with its enum type, FriendChatHistoryType.
    /// </summary>
    [NetworkDataMember(Code = 4)]
    public FriendChatHistoryType FriendChatHistoryType { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 5)]
    public DateTime CreatedAt { get; set; }
  }
}
