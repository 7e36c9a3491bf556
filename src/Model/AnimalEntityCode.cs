namespace Hope.Common.Model
{

    /// <summary>
    /// 武将属性代码
    /// </summary>
    public enum AnimalEntityCode : byte
    {
        /// <summary>
        /// 武将原型Id
        /// </summary>
        AnimalTypeId = 1,
        /// <summary>
        /// 昵称
        /// </summary>
        NickName = 2,
        /// <summary>
        /// 等级
        /// </summary>
        Level = 3,
        /// <summary>
        /// 是否战斗
        /// </summary>
        Active = 4,
        /// <summary>
        /// 创建者
        /// </summary>
        OwnerId = 5,
        /// <summary>
        /// 经验值
        /// </summary>
        Exp = 6,
        /// <summary>
        /// 当前等级最高经验值
        /// </summary>
        ExpMax = 7,
        /// <summary>
        /// 成长率
        /// </summary>
        Growth = 8,
        /// <summary>
        /// 评分
        /// </summary>
        Score = 9,
        /// <summary>
        /// 星数
        /// </summary>
        Star = 10,
        /// <summary>
        /// 属性
        /// </summary>
        Attribute = 11,
        /// <summary>
        /// 增益
        /// </summary>
        Gains = 12,
        /// <summary>
        /// 固有技能，比如说横扫千军，每个英雄都有一个，并且等级和英雄等级相关
        /// </summary>
        FixSpells = 13,
        /// <summary>
        /// 洗练的技能，包括前一课和后一课
        /// </summary>
        RandomSpells = 14,
        /// <summary>
        /// 玩家角色的武将的对象才会有这个属性。这个记录玩家已经装备的武器的级别，主要用于获得戒指的时候，判断成功率语义化
        /// 头盔
        /// </summary>
        HatLevel = 15,
        /// <summary>
        /// 玩家角色的武将的对象才会有这个属性。这个记录玩家已经装备的武器的级别，主要用于获得戒指的时候，判断成功率语义化
        /// 靴子
        /// </summary>
        ShoeLevel = 16,
        /// <summary>
        /// 玩家角色的武将的对象才会有这个属性。这个记录玩家已经装备的武器的级别，主要用于获得戒指的时候，判断成功率语义化
        /// 战袍
        /// </summary>
        ClothLevel = 17,
        /// <summary>
        /// 玩家角色的武将的对象才会有这个属性。这个记录玩家已经装备的武器的级别，主要用于获得戒指的时候，判断成功率语义化
        /// 武器
        /// </summary>
        WeaponLevel = 18,
        /// <summary>
        /// 玩家角色的武将的对象才会有这个属性。这个记录玩家已经装备的武器的级别，主要用于获得戒指的时候，判断成功率语义化
        /// 项链
        /// </summary>
        NecklaceLevel = 19,
        /// <summary>
        /// 碎片，捕捉武将要用的碎片数量
        /// </summary>
        Fragment =  20,
        /// <summary>
        /// 消耗碎片数量
        /// </summary>
        FragmentConsume = 21,
        /// <summary>
        /// 已经拿来跟随玩家，主控角色的这个属性才会起效果
        /// </summary>
        FollowMe = 22,
        /// <summary>
        /// 武将战力，加成动态计算后的值
        /// </summary>
        AnimalPower = 23,
        /// <summary>
        /// 是否要接收经验
        /// </summary>
        ReceiveExp = 24
    }
}
