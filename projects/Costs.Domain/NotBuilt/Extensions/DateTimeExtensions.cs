/*
 * Replaces the year of a date while keeping month, day and time to the second, with a pass-through
 * for null.
 */
using System;

namespace Costs.Domain.Extensions
{
    public static class DateTimeExtensions
    {
        public static DateTime SetYear(this DateTime dateTime, int year)
        {
            // Milliseconds are dropped and Kind becomes Unspecified. 29 February moved to a
            // non-leap year, such as 2021, throws ArgumentOutOfRangeException.
            return new DateTime(year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
        }

        public static DateTime? SetYear(this DateTime? dateTime, int year)
        {
            // Null stays null, and no exception is raised.
            return dateTime?.SetYear(year);
        }

    }
}
