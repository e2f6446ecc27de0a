/*
 * Reads a DateTime's ticks as UTC or as local time, ignoring its Kind, then converts to the other
 * zone.
 */
using System;

namespace Costs.Domain.Utilities
{
    public static class DateTimeExtensions
    {
        public static DateTime AsUtcToLocal(this DateTime dt) => new DateTime(dt.Ticks, DateTimeKind.Utc).ToLocalTime();

        public static DateTime AsLocalToUtc(this DateTime dt) => TimeZoneInfo.ConvertTimeToUtc(new DateTime(dt.Ticks, DateTimeKind.Local));
    }
}
