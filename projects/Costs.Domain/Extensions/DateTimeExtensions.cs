/*
 * Returns a copy of a date with only the year replaced; the nullable overload passes null through
 * and forwards values to the plain overload.
 */
using System;

namespace Costs.Domain.Extensions
{
    public static class DateTimeExtensions
    {
        public static DateTime SetYear(this DateTime dateTime, int year)
        {
            // Milliseconds and Kind are not carried over, and 29 February with a non-leap target
            // year throws ArgumentOutOfRangeException.
            return new DateTime(year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
        }

        public static DateTime? SetYear(this DateTime? dateTime, int year)
        {
            if (!dateTime.HasValue)
            {
                return null;
            }

            return dateTime.Value.SetYear(year);
        }
    }
}
