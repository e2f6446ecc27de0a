/*
 * Converts DateTimes between UTC, the machine's local zone, and a zone given as an hour offset
 * from Moscow time. An offset becomes a fixed custom zone at UTC+3 plus the offset, with no
 * daylight saving; a null offset means the machine's local zone. Incoming values have their Kind
 * overwritten without any shift, so their ticks are taken as already being in the zone the method
 * name states.
 */
using System;

namespace Mirivex.Helpers
{
    public static class TimeZoneExtensions
    {
        public static DateTime UtcToLocalByOffsetFromMsk(this DateTime utc, int? часоваяЗонаFromMsk)
        {
            var tz = часоваяЗонаFromMsk.GetTzByOffsetFromMskOrLocal();

            // Forcing Kind to Utc stops ConvertTimeFromUtc from rejecting an input marked Local.
            return TimeZoneInfo.ConvertTimeFromUtc(utc.AsUtc(), tz);
        }

        public static DateTime TZLocalToSystemLocalByOffsetFromMsk(this DateTime tzLocal, int? часоваяЗонаFromMsk)
        {
            var tz = часоваяЗонаFromMsk.GetTzByOffsetFromMskOrLocal();

            // For example, 12:00 with offset 2 (UTC+5) becomes 07:00 UTC, which is then converted
            // to machine local time. The Unspecified Kind keeps ConvertTimeToUtc from throwing
            // when the input is marked Local and the zone is not.
            return TimeZoneInfo.ConvertTimeFromUtc(
                TimeZoneInfo.ConvertTimeToUtc(tzLocal.AsUnspecified(), tz),
                TimeZoneInfo.Local);
        }

        public static DateTime SystemLocalToTZLocalByOffsetFromMsk(this DateTime sysLocal, int? часоваяЗонаFromMsk)
        {
            var tz = часоваяЗонаFromMsk.GetTzByOffsetFromMskOrLocal();

            return TimeZoneInfo.ConvertTimeFromUtc(
                TimeZoneInfo.ConvertTimeToUtc(sysLocal.AsUnspecified(), TimeZoneInfo.Local),
                tz);
        }

        public static TimeZoneInfo GetTzByOffsetFromMskOrLocal(this int? часоваяЗонаFromMsk)
        {
            if (!часоваяЗонаFromMsk.HasValue)
            {
                return TimeZoneInfo.Local;
            }

            return GetTzByOffsetFromMsk(часоваяЗонаFromMsk.Value);
        }

        /// <summary>
        /// An offset of 2 gives a fixed UTC+5 zone. CreateCustomTimeZone throws if the total falls
        /// outside plus or minus 14 hours.
        /// </summary>
        private static TimeZoneInfo GetTzByOffsetFromMsk(int часоваяЗонаFromMsk)
            => TimeZoneInfo.CreateCustomTimeZone("tz", TimeSpan.FromHours(3 + часоваяЗонаFromMsk), "tz", "tz");

        private static DateTime AsUtc(this DateTime dt) { return new DateTime(dt.Ticks, DateTimeKind.Utc); }
        private static DateTime AsUnspecified(this DateTime dt) { return new DateTime(dt.Ticks, DateTimeKind.Unspecified); }

    }
}
