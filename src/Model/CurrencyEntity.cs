namespace Hope.Common.Model
{
    using Hope.Common.Header;
    using Hope.Common.Protocol;
    using MongoDB.Bson;

    public class CurrencyEntity : EntityBase
    {
        [NetworkDataMember(Code = 1)]
        public ObjectId OwnerId { get; set; }

        /// <summary>
        /// 水晶/百川桃木
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public int Crystal { get; set; }

        [NetworkDataMember(Code = 3)]
        public int Gold { get; set; }

        [NetworkDataMember(Code = 4)]
        public int Power { get; set; }

        [NetworkDataMember(Code = 5)]
        public int Contribution { get; set; }

        /// <summary>
        /// 余额
        /// </summary>
        [NetworkDataMember(Code = 6)]
        public long Silver { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        [NetworkDataMember(Code = 7)]
        public int FactionBattleScore { get; set; }

        /// <summary>
        /// 木材
        /// </summary>
        [NetworkDataMember(Code = 8)]
        public int Wood { get; set; }

        /// <summary>
        /// 铁矿
        /// </summary>
        [NetworkDataMember(Code = 9)]
        public int Iron { get; set; }

        /// <summary>
        /// 妙法丹
        /// </summary>
        [NetworkDataMember(Code = 10)]
        public int Mine { get; set; }

        /// <summary>
        /// 元灵玉
        /// </summary>
        [NetworkDataMember(Code = 11)]
        public int Grain { get; set; }

        /// <summary>
        /// 悬赏魔元
        /// </summary>
        [NetworkDataMember(Code = 12)]
        public int Soldier { get; set; }
    }
    /// <summary>
    /// Amount and Balance are long, which is wide enough for Silver as well as the int currencies.
    /// </summary>
    public class CurrencyLogEntity : EntityBase
    {
        [NetworkDataMember(Code = 1)]
        public ObjectId OwnerId { get; set; }

        /// <summary>
        /// 金额类型
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public Code.CurrencyTypeCode CurrencyType { get; set; }

        /// <summary>
        /// 流水类型
        /// </summary>
        [NetworkDataMember(Code = 6)]
        public Code.TransactionTypeCode TransactionType { get; set; }

        /// <summary>
        /// 发生额
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public long Amount { get; set; }

        /// <summary>
        /// 余额
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public long Balance { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        [NetworkDataMember(Code = 5)]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = System.DateTimeKind.Local)]
        public System.DateTime CreatedAt { get; set; }
    }
}
