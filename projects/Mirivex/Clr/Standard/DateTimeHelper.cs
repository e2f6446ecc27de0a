/*
 * Builds start and end dates of a year, quarter or month from plain numbers. Quarter and year ends
 * fall one millisecond before the next period.
 */
using System;

namespace Mirivex.Clr.Standard
{
    public static class DateTimeHelper
    {
        public static DateTime QuarterBegin(int year, int quarter)
        {
            // Quarter 3 maps to month (3-1)*3+1 = 7. A quarter outside 1 to 4 gives a month that
            // the DateTime constructor rejects with ArgumentOutOfRangeException.
            return new DateTime(year, (quarter - 1) * 3 + 1, 1);
        }

        public static DateTime QuarterEnd(int year, int quarter)
        {
            var date = new DateTime(year, (quarter - 1) * 3 + 1, 1);
            date = date.AddMonths(3);
            date = date.AddMilliseconds(-1);

            return date;
        }

        public static DateTime YearBegin(int year)
        {
            return new DateTime(year, 1, 1);
        }

        public static DateTime YearEnd(int year)
        {
            var date = new DateTime(year, 1, 1);
            date = date.AddYears(1);
            date = date.AddMilliseconds(-1);

            return date;
        }

        public static DateTime MonthBegin(int year, int month)
        {
            return new DateTime(year, month, 1);
        }

        public static DateTime MonthEnd(int year, int month)
        {
            var date = new DateTime(year, month, 1);
            date = date.AddMonths(1);
            // Steps back a whole day rather than a tick, so the result is the last day at 00:00,
            // for example the 30th for month 4.
            date = date.AddDays(-1);

            return date;
        }
    }
}
