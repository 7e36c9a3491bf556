/*
 * Groups a collection name with the entity type and meta type that go with it.
 */
using System;

namespace Hope.Client.Common
{
    public class EntityInitiatorInfo
    {
        public string CollectionName;
        public Type EntityType;
        public Type MetaType;
    }
}
