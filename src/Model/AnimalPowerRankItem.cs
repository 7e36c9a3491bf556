using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
    /// <summary>
    /// 兽合战力榜
    /// </summary>
    public class AnimalPowerRankItem
    {
        /// <summary>
        /// 主角Id
        /// </summary>
        public ObjectId PlayerId = new ObjectId();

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
        /// 灵兽名称
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public string AnimalName { get; set; }

        /// <summary>
        /// 战力
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public int AnimalPower { get; set; }
    }
}
