/*
 * Defines the player record with its stats, combat attributes, location and spell lists, plus the
 * CreatureAttribute and PlayerPosition types it embeds. Location is held twice: byte MapId, X and
 * Y under codes 8 to 10, and a PlayerPosition field with float coordinates and no code. The lists
 * and Attribute start non-null, so a new PlayerEntity can be filled without null checks.
 */
using Hope.Common.Code;
using Hope.Common.Header;
using Hope.Common.Meta.Model;
using Hope.Common.Protocol;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace Hope.Common.Model
{
  /// <summary>
  /// Codes skip 12, 14, 17, 21 and 25, and Title's code 23 is declared before 18.
  /// </summary>
  public class PlayerEntity : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public int UserId { get; set; }

    [NetworkDataMember(Code = 2)]
    public int PlayerId { get; set; }

    [NetworkDataMember(Code = 3)]
    public string Name { get; set; }

    [NetworkDataMember(Code = 4)]
    public byte CharacterType { get; set; }

    [NetworkDataMember(Code = 5)]
    public int Level { get; set; }

    [NetworkDataMember(Code = 6)]
    public long Exp { get; set; }

    [NetworkDataMember(Code = 7)]
    public long ExpMax { get; set; }

    [NetworkDataMember(Code = 8)]
    public byte MapId { get; set; }

    /// <summary>
    /// X and Y are bytes, so each stays within 0 to 255, unlike the float X and Y in
    /// PlayerPosition.
    /// </summary>
    [NetworkDataMember(Code = 9)]
    public byte X { get; set; }

    [NetworkDataMember(Code = 10)]
    public byte Y { get; set; }

    [NetworkDataMember(Code = 11)]
    public List<IntItem> Gains { get; set; } = new List<IntItem>();

    [NetworkDataMember(Code = 13)]
    public CreatureAttribute Attribute { get; set; } = new CreatureAttribute();

    /// <summary>
    /// Position is a field with no initializer, so it is null until assigned, and it carries no
    /// NetworkDataMember code.
    /// </summary>
    public PlayerPosition Position;

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 15)]
    public DateTime CreatedAt { get; set; }

    [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
    [NetworkDataMember(Code = 16)]
    public DateTime UpdatedAt { get; set; }

    [NetworkDataMember(Code = 23)]
    public string Title { get; set; }

    [NetworkDataMember(Code = 18)]
    public int Charm { get; set; }

    [NetworkDataMember(Code = 19)]
    public int TotalCost { get; set; }

    [NetworkDataMember(Code = 20)]
    public int PlayerPower { get; set; }

    [NetworkDataMember(Code = 22)]
    public int TotalPower { get; set; }

    [NetworkDataMember(Code = 24)]
    public CountryTypeCode Country { get; set; }

    [NetworkDataMember(Code = 26)]
    public List<ByteItem> RandomSpells { get; set; } = new List<ByteItem>();

    /// <summary>
    /// Both spell lists hold ByteItem pairs. AnimalRandomSpellEntity has a member of the same name
    /// and type.
    /// </summary>
    [NetworkDataMember(Code = 27)]
    public List<ByteItem> UnSavedSpellList { get; set; } = new List<ByteItem>();
  }

  /// <summary>
  /// Holds current and maximum Hp and Mp plus four further int stats named Ap, Sp, Df and Mf. None
  /// of its members carry codes.
  /// </summary>
  public class CreatureAttribute
  {
    public int Hp { get; set; }

    public int HpMax { get; set; }

    public int Mp { get; set; }

    public int MpMax { get; set; }

    public int Ap { get; set; }

    public int Sp { get; set; }

    public int Df { get; set; }

    public int Mf { get; set; }
  }

  /// <summary>
  /// Stores MapId as a byte and float coordinates as public fields.
  /// </summary>
  public class PlayerPosition
  {
    public byte MapId;

    public float X;

    public float Y;
  }
}
