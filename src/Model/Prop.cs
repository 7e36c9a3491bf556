/*
 * Defines the stored prop record, an empty system subclass and a treasure map subclass with
 * coordinates.
 */
using Hope.Common.Code;
using Hope.Common.Header;
using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
  public class PropEntity : EntityBase
  {
    public ObjectId OwnerId { get; set; }

    public short PropTypeId { get; set; }

    public int Amount { get; set; }

    public bool MarketSupport { get; set; }

    public bool TradeSupport { get; set; }

    public bool Bind { get; set; }

    public bool Lock { get; set; }

    /// <summary>
    /// Combines a fixed seed by XOR with the hash of the Id's string form and with Amount.
    /// int.GetHashCode returns the value itself, so an Amount of 5 XORs the low bits by 5, and any
    /// change to Amount alone changes the result.
    /// </summary>
    public int GetHash()
    {
      int hash = 0xFA;
      hash ^= Id.ToString().GetHashCode();
      hash ^= Amount.GetHashCode();
      return hash;
    }
  }

  public class SystemPropEntity : PropEntity
  {
  }

  public class TreasureMapEntity : PropEntity
  {
    /// <summary>
    /// Only these three members carry codes, 51 to 53; the inherited PropEntity members have none.
    /// </summary>
    [NetworkDataMember(Code = 51)]
    public byte Map { get; set; }

    [NetworkDataMember(Code = 52)]
    public short X { get; set; }

    [NetworkDataMember(Code = 53)]
    public short Y { get; set; }
  }
}
