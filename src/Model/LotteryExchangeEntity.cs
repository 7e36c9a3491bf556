namespace Hope.Common.Model
{
    using Hope.Common.Header;
    using Hope.Common.Protocol;
    using MongoDB.Bson;
    using System.Collections.Generic;

    public class LotteryExchangeEntity : EntityBase
    {
        [NetworkDataMember(Code = 1)]
        public ObjectId OwnerId { get; set; }

        [NetworkDataMember(Code = 2)]
        public int ExchangeScore { get; set; }

        /// <summary>
        /// Starts empty rather than null on construction, so callers can add keys directly.
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public Dictionary<int, int> ExchangeCount { get; set; } = new Dictionary<int, int>();
    }
}
