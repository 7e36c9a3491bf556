/*
 * Declares MongoDB-storable equipment records for players and animals, plus an animal spell
 * record, all derived from EntityBase. The two equipment classes declare the same members under
 * the same NetworkDataMember codes. Their two PropEntity members carry no code. The spell record
 * reuses the ByteItem and IntIntItem pairs from Item.cs.
 */
using Hope.Common.Code;
using Hope.Common.Header;
using Hope.Common.Meta.Model;
using Hope.Common.Model;
using Hope.Common.Protocol;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;

namespace Hope.Common.Model
{
  /// <summary>
  /// Every list member here starts as an empty list, so a new instance can be appended to without a
  /// null check.
  /// </summary>
  public class PlayerEquipmentEntity : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId OwnerId { get; set; }

    [NetworkDataMember(Code = 2)]
    public byte Part { get; set; }

    [NetworkDataMember(Code = 3)]
    public int Level { get; set; }

    [NetworkDataMember(Code = 4)]
    public List<IntItem> RefineGains { get; set; } = new List<IntItem>();

    [NetworkDataMember(Code = 5)]
    public List<IntItem> UnSavedRefineGains { get; set; } = new List<IntItem>();

    [NetworkDataMember(Code = 6)]
    public List<IntIntItem> LevelUpPropList { get; set; } = new List<IntIntItem>();

    /// <summary>
    /// Codes jump from 6 to 9 and then 12, so a new member needs its code checked against those
    /// already in use.
    /// </summary>
    [NetworkDataMember(Code = 9)]
    public List<IntItem> SBGains { get; set; } = new List<IntItem>();

    [NetworkDataMember(Code = 12)]
    public List<IntItem> XQGains { get; set; } = new List<IntItem>();

    /// <summary>
    /// SBPropEntity and XQPropEntity have no NetworkDataMember tag, unlike the other members of
    /// this class.
    /// </summary>
    public PropEntity SBPropEntity { get; set; }

    public PropEntity XQPropEntity { get; set; }
  }

  public class AnimalEquipmentEntity : EntityBase
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId OwnerId { get; set; }

    [NetworkDataMember(Code = 2)]
    public byte Part { get; set; }

    [NetworkDataMember(Code = 3)]
    public int Level { get; set; }

    [NetworkDataMember(Code = 4)]
    public List<IntItem> RefineGains { get; set; } = new List<IntItem>();

    /// <summary>
    /// Unlike RefineGains and the player version of this member, this list has no initializer and
    /// is null until assigned.
    /// </summary>
    [NetworkDataMember(Code = 5)]
    public List<IntItem> UnSavedRefineGains { get; set; }

    [NetworkDataMember(Code = 6)]
    public List<IntIntItem> LevelUpPropList { get; set; } = new List<IntIntItem>();

    [NetworkDataMember(Code = 9)]
    public List<IntItem> SBGains { get; set; } = new List<IntItem>();

    [NetworkDataMember(Code = 12)]
    public List<IntItem> XQGains { get; set; } = new List<IntItem>();

    public PropEntity SBPropEntity { get; set; }

    public PropEntity XQPropEntity { get; set; }
  }

  /// <summary>
  /// Only UnSavedSpellList and PropList carry codes; Country has none.
  /// </summary>
  public class AnimalRandomSpellEntity : EntityBase
  {
    public CountryTypeCode Country { get; set; }

    [NetworkDataMember(Code = 5)]
    public List<ByteItem> UnSavedSpellList { get; set; } = new List<ByteItem>();

    [NetworkDataMember(Code = 6)]
    public List<IntIntItem> PropList { get; set; } = new List<IntIntItem>();
  }
}
