/*
 * Small serializable pairs with public fields: byte or int Ids with byte or int values, plus a
 * prop requirement row.
 */
using Hope.Common.Model;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Hope.Common.Model
{
  [Serializable]
  public class IntItem
  {
    public byte Id;
    public int V;
  }

  [Serializable]
  public class ByteItem
  {
    public byte Id;
    public byte V;
  }

  [Serializable]
  public class IntIntItem
  {
    public int Id;
    public int V;
  }

  [Serializable]
  public class PropRequirementItem
  {
    /// <summary>
    /// Holds the required amount and the actual amount side by side.
    /// </summary>
    public short PropTypeId;
    public int RequirementAmount;
    public int RealAmount;
  }
}
