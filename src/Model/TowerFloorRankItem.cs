using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
    /// <summary>
    /// 镇妖通天塔榜
    /// </summary>
    public class TowerFloorRankItem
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
        /// 已通关楼层
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public byte Floor { get; set; }
    }
}
