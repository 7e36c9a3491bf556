/*
 * Holds one side's result of an SLG battle in two forms: a stored form, SLGBattleLogItem, and a
 * network form, SLGBattleLogItemInfo, with the same fields. The stored form keeps its position as
 * a LandVectorClass. Info() copies every field across and turns that position into a LandVector
 * struct, which recomputes its region. A field added to one class must also be added to the other
 * class and to Info(), or it is dropped when the item is converted.
 */
using Hope.Common.Protocol;
using MongoDB.Bson;
using System;

namespace Hope.Common.Model
{
    public class SLGBattleLogItem
    {
        public ObjectId OwnerId { get; set; }
        public string OwnerName { get; set; }
        /// <summary>
        /// Must be non-null before Info() is called, because Info dereferences it.
        /// </summary>
        public LandVectorClass LandVector { get; set; }
        public ObjectId FactionId { get; set; }
        public string FactionShortName { get; set; }
        /// <summary>
        /// Player and animal counts are Int16, so they hold at most 32767.
        /// </summary>
        public Int16 PlayerAmount { get; set; }
        public Int16 AnimalAmount { get; set; }
        /// <summary>
        /// 采集损失的效率
        /// </summary>
        public Int32 LosePowerAmount { get; set; }
        /// <summary>
        /// 战斗兵力总数
        /// </summary>
        public Int32 SoldierTotalAmount { get; set; }
        /// <summary>
        /// 战斗歼灭 （战场总人数/4）
        /// </summary>
        public Int32 SoldierEliminateAmount { get; set; }
        /// <summary>
        /// 战斗损失
        /// </summary>
        public Int32 SoldierLoseAmount { get; set; }
        /// <summary>
        /// 受伤无法战斗螟蛉 战斗损失总兵力的50% 伤兵可以返回城池
        /// </summary>
        public Int32 SoldierHurtAmount { get; set; }

        /// <summary>
        /// 兵力剩余 战斗无损坏 全部保留
        /// </summary>
        public Int32 SoldierAliveAmount { get; set; }

        /// <summary>
        /// 所掠夺资源 分玩家数分配
        /// </summary>
        public Int32 GetGrain { get; set; }
        /// <summary>
        /// Wood counterpart of GetGrain, copied by Info() into GetWood with code 15.
        /// </summary>
        public Int32 GetWood { get; set; }

        /// <summary>
        /// Builds a new SLGBattleLogItemInfo on each call and leaves this item unchanged.
        /// </summary>
        public SLGBattleLogItemInfo Info()
        {
            var item = new SLGBattleLogItemInfo();
            item.OwnerId = OwnerId;
            item.OwnerName = OwnerName;
            // Throws NullReferenceException when LandVector is null. The struct is rebuilt from X
            // and Y only, so InUse on the result is false.
            item.LandVector = LandVector.LandVector();
            item.FactionId = FactionId;
            item.FactionShortName = FactionShortName;
            item.PlayerAmount = PlayerAmount;
            item.AnimalAmount = AnimalAmount;
            item.LosePowerAmount = LosePowerAmount;
            item.SoldierTotalAmount = SoldierTotalAmount;
            item.SoldierEliminateAmount = SoldierEliminateAmount;
            item.SoldierLoseAmount = SoldierLoseAmount;
            item.SoldierHurtAmount = SoldierHurtAmount;
            item.SoldierAliveAmount = SoldierAliveAmount;
            item.GetGrain = GetGrain;
            item.GetWood = GetWood;
            return item;
        }
    }

    public class SLGBattleLogItemInfo
    {
        /// <summary>
        /// NetworkDataMember codes run from 1 to 15 in the same order as the assignments in
        /// SLGBattleLogItem.Info().
        /// </summary>
        [NetworkDataMember(Code = 1)]
        public ObjectId OwnerId { get; set; }

        [NetworkDataMember(Code = 2)]
        public string OwnerName { get; set; }

        [NetworkDataMember(Code = 3)]
        public LandVector LandVector { get; set; }

        [NetworkDataMember(Code = 4)]
        public ObjectId FactionId { get; set; }

        [NetworkDataMember(Code = 5)]
        public string FactionShortName { get; set; }

        [NetworkDataMember(Code = 6)]
        public Int16 PlayerAmount { get; set; }

        [NetworkDataMember(Code = 7)]
        public Int16 AnimalAmount { get; set; }

        /// <summary>
        /// 采集损失的效率
        /// </summary>
        [NetworkDataMember(Code = 8)]
        public Int32 LosePowerAmount { get; set; }

        /// <summary>
        /// 战斗兵力总数
        /// </summary>
        [NetworkDataMember(Code = 9)]
        public Int32 SoldierTotalAmount { get; set; }

        /// <summary>
        /// 战斗歼灭 （战场总人数/4）
        /// </summary>
        [NetworkDataMember(Code = 10)]
        public Int32 SoldierEliminateAmount { get; set; }

        /// <summary>
        /// 战斗损失
        /// </summary>
        [NetworkDataMember(Code = 11)]
        public Int32 SoldierLoseAmount { get; set; }

        /// <summary>
        /// 受伤无法战斗螟蛉 战斗损失总兵力的50% 伤兵可以返回城池
        /// </summary>
        [NetworkDataMember(Code = 12)]
        public Int32 SoldierHurtAmount { get; set; }

        /// <summary>
        /// 兵力剩余 战斗无损坏 全部保留
        /// </summary>
        [NetworkDataMember(Code = 13)]
        public Int32 SoldierAliveAmount { get; set; }

        /// <summary>
        /// 所掠夺资源 分玩家数分配
        /// </summary>
        [NetworkDataMember(Code = 14)]
        public Int32 GetGrain { get; set; }

        /// <summary>
        /// Carries the wood taken, filled from SLGBattleLogItem.GetWood.
        /// </summary>
        [NetworkDataMember(Code = 15)]
        public Int32 GetWood { get; set; }
    }
}
