/*
 * Reinterprets a DateTime's ticks as UTC or as local time, ignoring its Kind, and converts the
 * value to the other zone using the machine's local time zone.
 */
using System;

namespace Costs.Domain.Utilities
{
    public static class DateTimeExtensions
    {
        public static DateTime AsUtcToLocal(this DateTime dt)
        {
            return new DateTime(dt.Ticks, DateTimeKind.Utc).ToLocalTime();
        }
        
        public static DateTime AsLocalToUtc(this DateTime dt)
        {
            return TimeZoneInfo.ConvertTimeToUtc(new DateTime(dt.Ticks, DateTimeKind.Local));
        }
    }
}
