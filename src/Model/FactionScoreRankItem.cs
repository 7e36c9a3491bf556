using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
    /// <summary>
    /// 门派声望榜
    /// </summary>
    public class FactionScoreRankItem
    {
        /// <summary>
        /// 门派Id
        /// </summary>
        public ObjectId FactionId = new ObjectId();

        /// <summary>
        /// 名次
        /// </summary>
        [NetworkDataMember(Code = 1)]
        public byte Rank { get; set; }

        /// <summary>
        /// 门派名
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public string FactionName { get; set; }

        /// <summary>
        /// 声望
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public int Score { get; set; }
    }
}
