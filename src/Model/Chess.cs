/*
 * Holds a named piece with an ObjectId and a Vector Postion.
 */
using Hope.Common.Code;
using MongoDB.Bson;

namespace Hope.Common.Model
{
  public class Chess
  {
    public string Name { get; set; }

    public ObjectId Id { get; set; }

    public Vector Postion { get; set; }
  }
}
