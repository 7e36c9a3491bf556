namespace Hope.Common.Model
{
    using Hope.Common.Header;
    using Hope.Common.Protocol;
    using MongoDB.Bson;
    using System.Collections.Generic;

    /// <summary>
    /// CheckinList holds one state byte per entry, using 0, 1 or 2 as its summary lists. It starts
    /// empty rather than null on construction.
    /// </summary>
    public class DailyCheckinEntity : EntityBase
    {
        [NetworkDataMember(Code = 1)]
        public ObjectId OwnerId { get; set; }

        /// <summary>
        /// 0：未签到；1：已签；2：已领取
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public List<byte> CheckinList { get; set; } = new List<byte>();

        [NetworkDataMember(Code = 3)]
        public bool Milestone1 { get; set; }

        [NetworkDataMember(Code = 4)]
        public bool Milestone2 { get; set; }
    }
}
