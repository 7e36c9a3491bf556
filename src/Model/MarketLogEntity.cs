using MongoDB.Bson;
using Hope.Common.Header;
using MongoDB.Bson.Serialization.Attributes;
using System;
using Hope.Common.Protocol;

namespace Hope.Common.Model
{
    /// <summary>
    /// 集市交易记录实体
    /// </summary>
    public class MarketLogEntity : EntityBase
    {
        /// <summary>
        /// 卖家Id
        /// </summary>
        [NetworkDataMember(Code = 1)]
        public ObjectId SellerId { get; set; }

        /// <summary>
        /// 买家Id
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public ObjectId BuyerId { get; set; }

        /// <summary>
        /// 物品类型Id
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public int PropTypeId { get; set; }

        /// <summary>
        /// 成交数量
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public int Amount { get; set; }

        /// <summary>
        /// 成交单价
        /// </summary>
        [NetworkDataMember(Code = 5)]
        public int SinglePrice { get; set; }

        /// <summary>
        /// 成交时间
        /// </summary>
        [NetworkDataMember(Code = 6)]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreatedAt { get; set; }
    }
}
