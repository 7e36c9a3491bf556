/*
 * Stored entity that records only the ObjectId of its creator.
 */
using Hope.Common.Header;
using MongoDB.Bson;

namespace Hope.Common.Model
{
    public class RobotEntity : EntityBase
    {
        public ObjectId CreatorId { get; set; }
    }
}
