/*
 * Declares a client-side and a network shape for world objects, plus NPC menu entries.
 * MmoClientItem holds the typed MmoTypeCode, while MmoItemContract carries the type as a byte and
 * adds a Vector Position. Converting between them therefore needs a cast.
 */
using Hope.Common.Code;
using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
  public class MmoClientItem
  {
    public ObjectId Id { get; set; }

    public MmoTypeCode MmoType { get; set; }

    public string Name { get; set; }

    public short ModelTypeId { get; set; }

    public string Title { get; set; }

    public bool IsTeamLeader { get; set; }

    public bool IsInBattle { get; set; }

    public byte Star { get; set; }

    /// <summary>
    /// Leaves every member at its default: an empty ObjectId, null strings, false flags and a zero
    /// Star.
    /// </summary>
    public MmoClientItem()
    {
    }

    /// <summary>
    /// Assigns each argument to one property. isLeader maps to IsTeamLeader and inBattle to
    /// IsInBattle, and modelTypeId comes before name here although the properties are declared the
    /// other way round.
    /// </summary>
    public MmoClientItem(ObjectId id, MmoTypeCode mmoType, short modelTypeId, string name, string title, bool isLeader, bool inBattle, byte star)
    {
      Id = id;
      MmoType = mmoType;
      ModelTypeId = modelTypeId;
      Name = name;
      Title = title;
      IsTeamLeader = isLeader;
      IsInBattle = inBattle;
      Star = star;
    }
  }

  public class MmoItemContract
  {
    [NetworkDataMember(Code = 1)]
    public ObjectId Id { get; set; }

    [NetworkDataMember(Code = 2)]
    public byte MmoType { get; set; }

    [NetworkDataMember(Code = 3)]
    public short ModelTypeId { get; set; }

    [NetworkDataMember(Code = 4)]
    public string Name { get; set; }

    [NetworkDataMember(Code = 5)]
    public string Title { get; set; }

    [NetworkDataMember(Code = 6)]
    public Vector Position { get; set; }
  }

  public class NpcMenuItem
  {
    [NetworkDataMember(Code = 1)]
    public byte ActivityTypeId { get; set; }

    [NetworkDataMember(Code = 2)]
    public string Title { get; set; }

    [NetworkDataMember(Code = 3)]
    public byte Code { get; set; }

    /// <summary>
    /// ForceShow is a public field with no NetworkDataMember code, unlike the three properties
    /// above it.
    /// </summary>
    public bool ForceShow;
  }
}
