/*
 * Menu codes 0 to 11; names shared with FormationAction differ in value, attack being 1 here and 2
 * there.
 */
namespace Hope.Common.Model
{
    /// <summary>
    /// 出发动作
    /// </summary>
    public enum SLGMenuType : byte
    {
        采集 = 0,
        攻击 = 1,
        侦查 = 2,
        协防 = 3,
        进入 = 4,
        详情 = 5,
        迁城 = 6,
        召回 = 7,
        返回 = 8,
        加速 = 9,
        观战 = 10,
        元宝加速 = 11
    }
}
