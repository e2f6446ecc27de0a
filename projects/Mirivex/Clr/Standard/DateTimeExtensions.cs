/*
 * Extension methods that compute calendar boundaries and offsets for DateTime values: day,
 * Monday-based week, month and quarter limits, weekday-only stepping and counting, Russian month
 * names and a three-hour shift from UTC. The end-of-period helpers start from a period start, move
 * forward one period and step back a single tick. Each end is therefore the last representable
 * instant of its period.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Clr.Standard
{
    public static class DateTimeExtensions
    {
        public static DateTime МосковскоеВремя(this DateTime date)
        {
            // ToUniversalTime treats Local and Unspecified values as local time. The three hours
            // are added to the UTC value, and the result keeps Kind Utc.
            return date.ToUniversalTime().AddHours(3);
        }

        public static string MonthRussianName(this DateTime date)
        {
            // A lone MMMM pattern gives the standalone month form of the ru-RU culture. The
            // genitive forms used after a day number come from the hand-written table in the next
            // method.
            var russian = System.Globalization.CultureInfo.GetCultureInfo("ru-RU");
            return date.ToString("MMMM", russian);
        }

        public static string MonthRussianGenitiveName(this DateTime date)
        {
            switch (date.Month)
            {
                case 1:  return "января";
                case 2:  return "февраля";
                case 3:  return "марта";
                case 4:  return "апреля";
                case 5:  return "мая";
                case 6:  return "июня";
                case 7:  return "июля";
                case 8:  return "августа";
                case 9:  return "сентября";
                case 10: return "октября";
                case 11: return "ноября";
                case 12: return "декабря";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static int Quarter(this DateTime date)
        {
            // Month 8 fails the first two checks and passes the third, so it returns 3.
            if (date.Month <= 3)
                return 1;

            if (date.Month <= 6)
                return 2;

            if (date.Month <= 9)
                return 3;

            return 4;
        }

        public static DateTime TruncateMilliseconds(this DateTime date)
        {
            // Removes the sub-second remainder of the tick count, so 12:00:05.789 becomes
            // 12:00:05.000. AddTicks keeps the Kind.
            return date.AddTicks(-(date.Ticks % TimeSpan.TicksPerSecond));
        }

        public static DateTime TruncateTime(this DateTime date)
        {
            // Unlike StartOfDay, this constructor takes no Kind, so the result is always
            // Unspecified.
            return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
        }

        public static string ToStringRuFormat(this DateTime date)
        {
            return date.ToString("dd.MM.yyyy");
        }

        public static DateTime EndOfDay(this DateTime dateTime)
        {
            // The next midnight minus one tick, which is 23:59:59.9999999 of the same day.
            var date = dateTime.Date;
            date = date.AddDays(1);
            date = date.AddTicks (-1);
            return date;
        }

        public static DateTime StartOfDay (this DateTime dateTime)
        {
            return dateTime.Date;
        }
        public static DateTime StartOfMonth (this DateTime dateTime)
        {
            return new DateTime(dateTime.Year, dateTime.Month, 1);
        }

        public static DateTime EndOfMonth (this DateTime dateTime)
        {
            var date = StartOfMonth (dateTime);
            date = date.AddMonths (1);
            date = date.AddTicks (-1);
            return date;
        }
        public static DateTime StartOfWeek(this DateTime dateTime)
        {
            List<DayOfWeek> week = new List<DayOfWeek>
            {
                DayOfWeek.Monday,
                DayOfWeek.Tuesday,
                DayOfWeek.Wednesday,
                DayOfWeek.Thursday,
                DayOfWeek.Friday,
                DayOfWeek.Saturday,
                DayOfWeek.Sunday
            };

            // This is the position in a Monday-first list, so Sunday gives 6 and the date moves
            // back six days to the preceding Monday.
            int number = week.IndexOf(dateTime.DayOfWeek);

            return StartOfDay(dateTime).AddDays(-number);
        }

        public static DateTime EndOfWeek(this DateTime dateTime)
        {
            DateTime date = StartOfWeek(dateTime);
            date = date.AddDays(7);
            date = date.AddTicks(-1);
            return date;
        }

        /// <summary>
        /// Adds business days
        /// </summary>
        /// <param name="date">The date</param>
        /// <param name="days">The number of business days to add</param>
        public static DateTime AddWorkingDays(this DateTime date, int days)
        {
            // Zero days gives sign -1, but the loop never runs, so the date comes back unchanged.
            // Each step moves one calendar day and counts only when it lands Monday to Friday, so
            // Friday plus 1 gives Monday.
            var sign = days > 0 ? 1 : -1;
            days = Math.Abs(days);

            while (days >= 1.0)
            {
                date = date.AddDays(sign);
                if (date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday)
                {
                    days--;
                }
            }

            return date;
        }

        public static int GetPassedWorkingDaysCount(this DateTime fromDate, DateTime toDate)
        {
            if (toDate < fromDate)
            {
                var tempDate = toDate;
                toDate = fromDate;
                fromDate = tempDate;
            }

            // Counts weekdays from the earlier date, one per whole elapsed day. Monday to the next
            // Monday is 7 days and yields 5; a gap under 24 hours yields 0.
            return Enumerable.Range(0, toDate.Subtract(fromDate).Days)
                .Select(offset => fromDate.AddDays(offset))
                .Count(x => x.DayOfWeek != DayOfWeek.Saturday && x.DayOfWeek != DayOfWeek.Sunday);
        }

        public static DateTime? SpecifyAsUtc(this DateTime? utc)
        {
            if (utc == null)
                return null;

            // Only the Kind label changes; the clock value is not converted.
            return DateTime.SpecifyKind(utc.Value, DateTimeKind.Utc);
        }

        public static bool IsRealDate(this DateTime date)
        {
            // Чтобы не проверять на каждом месте, что дата больше 1.01.1992,
            // для решения проблемы часовых поясов.
            return date.Year > 1991;
        }


    }
}
