/*
 * Turns a UTC moment into a calendar date in a zone given as hours from Moscow (UTC+3), or in the
 * machine's local zone when no offset is given.
 */
using System;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Helpers
{
	static class TimeZoneExtensions
	{
		public static DateTime GetLocalDateByUtc(this DateTime utc, int? часоваяЗонаMsk)
		{
			var tz = GetTz(часоваяЗонаMsk);
			return TimeZoneInfo.ConvertTimeFromUtc(utc.AsUtc(), tz).Date;
		}

		private static TimeZoneInfo GetTz(int? часоваяЗонаMsk)
		{
			if (!часоваяЗонаMsk.HasValue)
			{
				return TimeZoneInfo.Local;
			}

			return GetTz(часоваяЗонаMsk.Value);
		}

		private static TimeZoneInfo GetTz(int часоваяЗонаMsk)
		{
			// An offset of 2 gives a fixed UTC+5 zone with no daylight-saving rules.
			return TimeZoneInfo.CreateCustomTimeZone("tz", TimeSpan.FromHours(3 + часоваяЗонаMsk), "tz", "tz");
		}

		private static DateTime AsUtc(this DateTime dt)
		{
			// Relabels Kind as Utc while keeping the ticks unchanged.
			return new DateTime(dt.Ticks, DateTimeKind.Utc);
		}
	}
}
