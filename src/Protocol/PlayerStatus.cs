/*
 * Byte-backed account state: normal, disabled, under review, rejected or ignored, 0 to 4.
 */
using System;

namespace Hope.Common.Protocol
{
    /// <summary>
    /// 玩家状态
    /// </summary>
    public enum PlayerStatus : Byte
    {
        正常 = 0,
        禁用 = 1,
        审核中 = 2,
        审核拒绝 = 3,
        审核忽略 = 4
    }
}
