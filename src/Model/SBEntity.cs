/*
 * Stored entity holding a list of IntItem gains, initialised empty rather than null.
 */
using Hope.Common.Header;
using System.Collections.Generic;

namespace Hope.Common.Model
{
    public class SBEntity : EntityBase
    {
        /// <summary>
        /// 招财符可获得物品列表
        /// </summary>
        public List<IntItem> Gains { get; set; } = new List<IntItem>();
    }
}
