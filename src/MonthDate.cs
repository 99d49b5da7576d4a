/*
 * Turns a month count, where index 1 is January 1970, into the year and month it stands for, and
 * gives the first and last day of that month.
 */
using System;

namespace TortaVia.NetTrmp.Common.Model
{
    public class MonthDate
    {
        /// <summary>
        ///  月份索引，从1970年1月开始计算
        /// </summary>
        /// <param name="monthIdx"></param>
        public MonthDate(int monthIdx)
        {
            this.MonthIdx = monthIdx;
            int yr = 1970;
            int moy = 1;
            // Index 1 is January 1970, 12 is December 1970, 13 is January 1971, and 0 is
            // December 1969.
            yr += monthIdx / 12;
            // Only non-negative indices give a valid month. For -1, integer division leaves yr at
            // 1970 and moy becomes -1, so StartDate throws ArgumentOutOfRangeException.
            moy = monthIdx % 12;
            if (moy == 0)
            {
                moy = 12;
                yr--;
            }

            this.Year = yr;
            this.MonthOfYear = moy;
        }

        public int Year
        {
            get;
            set;
        }

        public int MonthOfYear
        {
            get;
            set;
        }

        /// <summary>
        ///  某月月初
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return new DateTime(this.Year, this.MonthOfYear, 1);
            }
        }

        /// <summary>
        ///  获取月份结束日期
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                // Index 2 gives February 1970. StartDate is its first day, adding one month
                // reaches 1 March, and stepping back one day gives 28 February.
                return this.StartDate.AddMonths(1).AddDays(-1);
            }
        }
        /// <summary>
        ///  月份索引值，从1970年1月开始计算
        /// </summary>
        public int MonthIdx
        {
            get;
        }
    }

}
