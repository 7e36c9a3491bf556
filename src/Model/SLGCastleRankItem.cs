using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
    /// <summary>
    /// 群仙居城榜
    /// </summary>
    public class SLGCastleRankItem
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
        /// 主角昵称
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public string PlayerName { get; set; }

        /// <summary>
        /// 门派名
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public string FactionName { get; set; }

        /// <summary>
        /// 城镇等级
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public byte Level { get; set; }
    }
}
