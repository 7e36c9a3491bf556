/*
 * Defines one mail record with an owner, text, attached prop pairs, and read and received flags.
 * It is stored through MongoDB with local-time timestamps.
 */
using Hope.Common.Code;
using Hope.Common.Header;
using Hope.Common.Protocol;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace Hope.Common.Model
{
  public class MailEntity : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId OwnerId { get; set; }

    [NetworkDataMember(Code = 2)]
    public string Title { get; set; }

    [NetworkDataMember(Code = 3)]
    public string Content { get; set; }

    /// <summary>
    /// Props starts empty, so a mail without attachments has an empty list rather than null. Each
    /// IntIntItem pairs an int Id with an int value.
    /// </summary>
    [NetworkDataMember(Code = 4)]
    public List<IntIntItem> Props { get; set; } = new List<IntIntItem>();

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 7)]
    public DateTime CreatedAt { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 8)]
    public DateTime UpdatedAt { get; set; }

    /// <summary>
    /// IsRead and IsReceived take codes 5 and 6 though declared last, and both start false.
    /// </summary>
    [NetworkDataMember(Code = 5)]
    public bool IsRead { get; set; }

    [NetworkDataMember(Code = 6)]
    public bool IsReceived { get; set; }
  }
}
