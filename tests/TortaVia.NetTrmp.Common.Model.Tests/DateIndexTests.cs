/*
 * Checks how WeekDate and MonthDate turn a running index into calendar fields. Each index stands
 * for a Monday-to-Sunday week or a whole month, and the expected values come straight from the
 * calendar.
 */
using System;
using Xunit;

namespace TortaVia.NetTrmp.Common.Model.Tests
{
    public class DateIndexTests
    {
        /// <summary>
        /// A week belongs to the year and month of its Monday. Index 4 runs into February but
        /// reports January with IsLastWeek true. Index 22 is 147 days after index 1, which lands on
        /// the first Monday of June, so it is week 1.
        /// </summary>
        [Theory]
        [InlineData(1, "1970-01-05", 1, false)]  // January starts on a Thursday
        [InlineData(4, "1970-01-26", 4, true)]   // the week ends in February
        [InlineData(5, "1970-02-02", 1, false)]  // February starts on a Sunday
        [InlineData(22, "1970-06-01", 1, false)] // June starts on a Monday
        public void WeekDate_FromIndex(int weekIdx, string monday, int weekOfMonth, bool isLastWeek)
        {
            var week = new WeekDate(weekIdx);
            var start = DateTime.Parse(monday);
            Assert.Equal(start, week.StartDate);
            Assert.Equal(DayOfWeek.Monday, week.StartDate.DayOfWeek);
            Assert.Equal(start.AddDays(6), week.EndDate);
            Assert.Equal((start.Year, start.Month, weekOfMonth, isLastWeek),
                (week.Year, week.MonthOfYear, week.WeekOfMonth, week.IsLastWeek));
        }

        /// <summary>
        /// Two weeks built separately with the same index compare equal and share a hash code.
        /// Comparing with null or with another type gives false without throwing.
        /// </summary>
        [Fact]
        public void WeekDate_EqualsByYearMonthAndWeek()
        {
            Assert.True(new WeekDate(5) == new WeekDate(5));
            Assert.Equal(new WeekDate(5).GetHashCode(), new WeekDate(5).GetHashCode());
            Assert.True(new WeekDate(5) != new WeekDate(6));
            Assert.False(new WeekDate(5) == null);
            Assert.True((WeekDate)null == null);
            Assert.False(new WeekDate(5).Equals("week"));
        }

        /// <summary>
        /// Month indexes count from January of the first year, so index 13 wraps to January of the
        /// next. EndDate is the month's last day, including February's 28th.
        /// </summary>
        [Theory]
        [InlineData(1, 1970, 1, "1970-01-31")]
        [InlineData(2, 1970, 2, "1970-02-28")]
        [InlineData(12, 1970, 12, "1970-12-31")]
        [InlineData(13, 1971, 1, "1971-01-31")]
        public void MonthDate_FromIndex(int monthIdx, int year, int month, string end)
        {
            var date = new MonthDate(monthIdx);
            Assert.Equal((year, month), (date.Year, date.MonthOfYear));
            Assert.Equal(new DateTime(year, month, 1), date.StartDate);
            Assert.Equal(DateTime.Parse(end), date.EndDate);
        }
    }
}
