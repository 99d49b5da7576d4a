using System;

namespace TortaVia.NetTrmp.Common.Model
{
    /// <summary>
    /// Immutable once built. Both ends are kept exactly as passed, time of day included; no order
    /// between them is enforced.
    /// </summary>
    public class DateRange
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="startDate">起始日期</param>
        /// <param name="endDate">结束日期</param>
        public DateRange(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
        }
        /// <summary>
        /// 起始日期
        /// </summary>
        public DateTime StartDate { get; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndDate { get; }
    }
}
