namespace Hope.Common.Code
{
    /// <summary>
    /// This type is stored in a byte, so values cannot exceed 255. No member is 0, so an unset
    /// title is not a defined member.
    /// </summary>
    public enum TitleTypeCode : byte
    {
        /// <summary>
        /// 江湖小虾 
        /// </summary>
        江湖小虾 = 1,

        /// <summary>
        /// 崭露头角
        /// </summary>
        崭露头角 = 2,

        /// <summary>
        /// 润物无声
        /// </summary>
        润物无声 = 3,

        /// <summary>
        /// 德才兼备
        /// </summary>
        德才兼备 = 4,

        /// <summary>
        /// 桃李天下
        /// </summary>
        桃李天下 = 5,

        /// <summary>
        /// 一代名师
        /// </summary>
        一代名师 = 6,

        /// <summary>
        /// 主公
        /// </summary>
        主公 = 7,

        /// <summary>
        /// 大将军
        /// </summary>
        大将军 = 8,

        /// <summary>
        /// 骠骑将军
        /// </summary>
        骠骑将军 = 9,

        /// <summary>
        /// 车骑将军
        /// </summary>
        车骑将军 = 10,

        /// <summary>
        /// 校尉
        /// </summary>
        校尉 = 11,

        /// <summary>
        /// 夫妻
        /// </summary>
        夫妻 = 12,

        /// <summary>
        /// 帮派
        /// </summary>
        帮派 = 13,
        /// <summary>
        /// 官职 and 文职 start a separate block at 100. 14–99 are unassigned.
        /// </summary>
        官职 = 100,
        文职 = 101,
    }
}
