namespace Hope.Common.Model
{
    using Hope.Common.Header;
    using Hope.Common.Protocol;
    using MongoDB.Bson;
    using MongoDB.Bson.Serialization.Attributes;
    using System;

    /// <summary>
    /// FactionId carries no network code. Codes jump from 7 to 10, leaving 8 and 9 unused in this
    /// class.
    /// </summary>
    public class PlayerOfficialPositionItemEntity:EntityBase
    {
        [NetworkDataMember(Code = 1)]
        public int KingOrder { get; set; }

         [NetworkDataMember(Code = 2)]
        public ObjectId PlayerId { get; set; }

         [NetworkDataMember(Code = 3)]
         public string PlayerName { get; set; }

         [NetworkDataMember(Code = 4)]
         public string FactionName { get; set; }

        [NetworkDataMember(Code = 5)]
        public int Level { get; set; }

        [NetworkDataMember(Code = 6)]
        public long Power { get; set; }

        [NetworkDataMember(Code = 7)]
        public byte PositionId { get; set; }

        [NetworkDataMember(Code = 10)]
         public short ModelId { get; set; }

        /// <summary>
        /// 帮派ID
        /// </summary>
        public ObjectId FactionId { get; set; }

        /// <summary>
        /// Defaults to the local time at construction. The Bson option converts the stored UTC
        /// value back to local time on read.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreatedAt { get; set; } = DateTime.Now;
    }
}
