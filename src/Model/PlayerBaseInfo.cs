using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
    using Header;
    using MongoDB.Bson.Serialization.Attributes;

    /// <summary>
    /// Not derived from EntityBase. PlayerId carries network code 1 here.
    /// </summary>
    public class PlayerBaseInfo
    {
        [NetworkDataMember(Code = 1)]
        public  ObjectId PlayerId { get; set; }

        [NetworkDataMember(Code = 2)]
        public string PlayerName { get; set; }

        [NetworkDataMember(Code = 3)]
        public string FactionName { get; set; }

        [NetworkDataMember(Code = 4)]
        public int Level { get; set; }

        [NetworkDataMember(Code = 5)]
        public short ModelId { get; set; }
    }
}
