/*
 * Turns a week index into that week's Monday-to-Sunday span and its year, month and
 * week-within-month, then compares weeks by those three numbers.
 */
using System;

namespace TortaVia.NetTrmp.Common.Model
{
    /// <summary>
    ///  周日期 实体类
    /// </summary>
    public class WeekDate
    {
        public WeekDate(int weekIdx)
        {
            WeekIdx = weekIdx;

            //周索引计算为1970年为第一个开始计算，从周日为第一天开始计算，1970年1月4号是星期天，从该日期开始计算周索引
            var basicDate = new DateTime(1970, 1, 4);
            // Week 1 starts one day after the Sunday base, so weekIdx 1 gives Monday 1970-01-05
            // and each later index adds seven days; an index of 0 or below lands before 1970.
            var days = (weekIdx - 1) * 7 + 1;
            var d1 = basicDate.AddDays(days);
            this.StartDate = d1.Date;
            this.EndDate = this.StartDate.AddDays(6).Date;

            // 计算月份索引

            int weekOfMonth = 1;
            int currentDayOfMonth = d1.Day;
            // 当月第一天
            var firstOfCurrentMonth = new DateTime(d1.Year, d1.Month, 1);

            if (firstOfCurrentMonth.DayOfWeek == DayOfWeek.Sunday)
            {
                // For 1970-02, which starts on a Sunday, weekIdx 5 gives d1 = Feb 2, so (2+5)/7+1
                // = 2, later reduced to 1.
                weekOfMonth = (currentDayOfMonth + 5) / 7 + 1;
            }
            else
            {
                // Example: weekIdx 1 gives d1 = 1970-01-05. The month starts on a Thursday (4), so
                // (5+4-2)/7+1 = 2, and the decrement below makes it 1.
                weekOfMonth = (currentDayOfMonth + (int)firstOfCurrentMonth.DayOfWeek - 2) / 7 + 1;
            }

            // 第一周不算当前月的第几周
            if (firstOfCurrentMonth.DayOfWeek != DayOfWeek.Monday)
            {
                // A month starting on Monday skips this: 1970-06-01 gives (1+1-2)/7+1 = 1, already
                // its first week.
                weekOfMonth--;
            }

            this.Year = d1.Year;
            this.MonthOfYear = d1.Month;
            this.WeekOfMonth = weekOfMonth;
        }

        #region Properties

        public int Year { get; }

        public int MonthOfYear { get; }

        public int WeekIdx { get; }

        public int WeekOfMonth { get; }

        public DateTime StartDate { get; }

        public DateTime EndDate { get; }

        /// <summary>
        /// True when the following Monday falls in another month, e.g. the week of 1970-01-26 ends
        /// Feb 1, so it is January's last.
        /// </summary>
        public bool IsLastWeek { get { return this.EndDate.AddDays(1).Month != this.MonthOfYear; } }

        #endregion

        #region Obj member

        public override bool Equals(object obj)
        {
            if (obj is WeekDate)
            {
                var date = obj as WeekDate;
                return date.Year == this.Year && date.MonthOfYear == this.MonthOfYear && date.WeekOfMonth == this.WeekOfMonth;
            }
            else
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            // WeekOfMonth is part of Equals, so equal weeks always share a hash code.
            return WeekOfMonth.GetHashCode();
        }

        public static bool operator ==(WeekDate That, WeekDate Other)
        {
            // Casting to object avoids calling this operator recursively; two nulls compare equal.
            if ((object)That != null)
                return That.Equals(Other);
            else if ((object)Other != null)
                return Other.Equals(That);
            else
                return true;
        }

        public static bool operator !=(WeekDate That, WeekDate Other)
        {
            return !(That == Other);
        }
        #endregion
    }
}
