/*
 * Byte-backed action codes: gather, scout, attack, rally, reinforce defence, numbered 0–4.
 */
namespace Hope.Common.Model
{
    /// <summary>
    /// 出发动作
    /// </summary>
    public enum FormationAction:byte
    {
        采集 = 0,
        侦查 = 1,
        攻击 = 2,
        集结 = 3,
        协防 = 4
    }
}
