using Hope.Common.Header;
using Hope.Common.Protocol;
using MongoDB.Bson;

namespace Hope.Common.Model
{
    /// <summary>
    /// 集市格子实体
    /// </summary>
    public class MarketItemEntity : EntityBase
    {
        /// <summary>
        /// 卖家Id
        /// </summary>
        [NetworkDataMember(Code = 1)]
        public ObjectId SellerId { get; set; }

        /// <summary>
        /// 物品信息
        /// </summary>
        [NetworkDataMember(Code = 2)]
        public PropEntity Prop { get; set; }

        /// <summary>
        /// 购买者Id
        /// </summary>
        [NetworkDataMember(Code = 3)]
        public ObjectId BuyerId { get; set; }

        /// <summary>
        /// 出售状态
        /// </summary>
        [NetworkDataMember(Code = 4)]
        public MarketSlotStatus Status { get; set; }

        /// <summary>
        /// 出售数量
        /// </summary>
        [NetworkDataMember(Code = 5)]
        public int Amount { get; set; }

        /// <summary>
        /// 出售价格
        /// </summary>
        [NetworkDataMember(Code = 6)]
        public int Price { get; set; }

        /// <summary>
        /// 剩余小时数
        /// </summary>
        [NetworkDataMember(Code = 7)]
        public byte RemainHours { get; set; }

        /// <summary>
        /// 未确认支付额度
        /// </summary>
        [NetworkDataMember(Code = 8)]
        public int PendingPayment { get; set; }

        /// <summary>
        /// 一级分类
        /// </summary>
        [NetworkDataMember(Code = 9)]
        public string Category1 { get; set; }

        /// <summary>
        /// 二级分类
        /// </summary>
        [NetworkDataMember(Code = 10)]
        public string Category2 { get; set; }

        /// <summary>
        /// 三级分类
        /// </summary>
        [NetworkDataMember(Code = 11)]
        public string Category3 { get; set; }
    }
}
