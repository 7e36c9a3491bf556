/*
 * Byte-backed codes for stat bonuses, rates, flat stats and named effects, with 0 meaning unknown
 * and values running without gaps up to 43.
 */
namespace Hope.Common.Meta.Model
{
    public enum GainTypeCode : byte
    {
        未知 = 0,
        伤害加成 = 1,
        速度加成 = 2,
        气血加成 = 3,
        物防加成 = 4,
        法防加成 = 5,
        暴击率 = 6,
        连击率 = 7,
        致命率 = 8,
        反击率 = 9,
        命中率 = 10,
        躲闪率 = 11,
        分裂攻击率 = 12,
        气血回复 = 13,
        忽视防御 = 14,
        伤害 = 15,
        物防 = 16,
        法防 = 17,
        气血 = 18,
        法力 = 19,
        速度 = 20,
        晕眩 = 21,
        灼烧 = 22,
        横扫千军暴击率 = 23,
        开山斩暴击率 = 24,
        龙啸九天暴击率 = 25,
        天雷怒火暴击率 =26,
        吸血 = 27,
        附火攻击 = 28,
        无双乱舞 = 29,
        火烧赤壁 = 30,
        全军突击 = 31,
        七进七出 = 32,

        /// <summary>
        /// Codes 33 to 37 are marked by their own comments as display-only for the client, and
        /// later codes resume at 38.
        /// </summary>
        加防技能 = 33,        //只用于展示给客户端
        加攻技能 = 34,        //只用于展示给客户端
        回血技能 = 35,        //只用于展示给客户端
        晕眩技能 = 36,        //只用于展示给客户端
        加速技能 = 37,        //只用于展示给客户端

        锦上添花 = 38,
        慢条斯理 = 39,
        以静制动 = 40,
        后发制人 = 41,
        先发制人 = 42,
        健步如飞 = 43
    }
}
