using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
    /// <summary>
    /// 联赛胜点榜
    /// </summary>
    public class LeagueScoreRankItem
    {
        /// <summary>
        /// 主角Id
        /// </summary>
        public ObjectId Id = new ObjectId();

        /// <summary>
        /// 名次
        /// </summary>
        [NetworkDataMember(Code = 1)]
        public byte Rank { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public string PlayerName { get; set; }

        /// <summary>
        /// 门派名
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public string FactionName { get; set; }

        /// <summary>
        /// 联赛积分
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public int LeagueScore { get; set; }
    }
}
