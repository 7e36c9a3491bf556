using System;

namespace Hope.Common.Model
{
    /// <summary>
    /// IsSame takes an object, so implementations must handle arguments of another type, or null.
    /// </summary>
    public interface IListItem
    {
        /// <summary>
        /// 判断是否相同
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        Boolean IsSame(object item);
    }
}
