using Hope.Common.Model;
using Hope.Common.Protocol;
using MongoDB.Bson;
using System.Collections.Generic;

namespace Hope.Common.Header
{
    /// <summary>
    /// Base of every stored entity: its identity, sent under code 0 ahead of the entity's own codes,
    /// which start at 1.
    /// </summary>
    public class EntityBase : IGameDataContract, IListItem
    {
        [NetworkDataMember(Code = 0)]
        public ObjectId Id { get; set; }

        public Dictionary<byte, object> ToDictionary()
        {
            return NetworkDataContract<EntityBase>.Serialize(this);
        }

        /// <summary>
        /// True for an entity with the same Id, so lists of entities merge by identity.
        /// </summary>
        public bool IsSame(object item)
        {
            return item is EntityBase entity && entity.Id == Id;
        }
    }
}
