/*
 * Helpers for backup timestamps and file names, for unique file paths, and for fetching the ИНН
 * from a local HTTP service. Daily file names put the weekday number before the timestamp, and
 * ParseDailyFileTime reads the date back from that layout.
 */
using Mirivex.Clr;
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace Costs.BackupManager.Core
{
    public static class Utils
    {
        /// <summary>
        /// Округляет время до ближайшего меньшего целого числа секунд.
        /// Наносекунды приводятся к 0
        /// </summary>
        public static DateTime GetRoundedDateTime(DateTime dt)
        {
            // Dropping the sub-second ticks turns 11:01:15.789 into 11:01:15; the Kind is always
            // Unspecified, whatever the input was.
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, DateTimeKind.Unspecified);
        }

        public static string GetLicenseИнн(ILog log)
        {
            var result = (string)null;
            // Any exception from the lookup, a timeout included, is logged and leaves the result
            // null.
            try
            {
                result = GetUsersИНН();
            }
            catch (Exception ex)
            {
                log.Error("Не удалось получить ИНН пользователя из сервиса: {0}", ex.ToString());
            }
            return result;
        }

        public static string FormatBackupFileName(DateTime dt, bool daily, string инн)
        {
            // A null ИНН adds no suffix; a non-null one adds "_" plus its value. Daily example:
            // Tuesday 2015-12-15 11:01:15 with ИНН 123 gives costs_2_20151215_110115_123.sql,
            // where 2 is DayOfWeek counted from Sunday as 0.
            string infoStr = инн == null ? null : "_" + инн;

            if (daily)
                return string.Format("costs_{0}_{1:yyyyMMdd'_'HHmmss}{2}.sql", (int)dt.DayOfWeek, dt, infoStr);
            else
                return string.Format("costs_{0:yyyyMMdd'_'HHmmss}{1}.sql", dt, infoStr);
        }
        private static string GetUsersИНН()
        {
            int port = BackupManagerSettingsReader.GetServicePort();

            var request = (HttpWebRequest)WebRequest.Create($"http://localhost:{port}/api/ServerState/inn");
            request.Timeout = 3000;
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var stream = response.GetResponseStream())
            using (var sr = new StreamReader(stream))
            {
                // The greedy pattern takes everything from the first digit to the last, so a
                // quoted body of digits yields the bare digits; a body with fewer than two digits
                // yields an empty string, not null.
                var res = Regex.Match(sr.ReadToEnd(), @"\d(.*)\d").ToString();
                return res;
            }
        }

        private static Regex DailyFileTimeRegex = new Regex(@"^costs_\d_(20\d{6})_");

        public static string FormatDate(DateTime dt)
        {
            return string.Format("{0:yyyyMMdd'_'HHmmss}", dt);
        }
        public static string MakeUniqueFileName(string fn)
        {
            var result = fn;
            int i = 1;
            while (File.Exists(result))
            {
                var dir = Path.GetDirectoryName(fn);
                // Each attempt is built from the original name, so a.sql becomes a(1).sql, then
                // a(2).sql, never a(1)(2).sql.
                result = Path.Combine(dir, Path.GetFileNameWithoutExtension(fn) + "(" + (i++) + ")" + Path.GetExtension(fn));
            }
            return result;
        }
		
        public static string GetStartupPath()
        {
            return Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
        }

        /// <summary>
        /// Формат файла: costs_<День недели>_<ДАТАВРЕМЯзапуска>.sql
        /// Например: costs_2_20151215_110115.sql
        /// </summary>
        internal static string GetDailySearchPattern()
        {
            // The wildcard also matches non-daily names such as costs_20151215_110115.sql, which
            // ParseDailyFileTime then rejects.
            return string.Format("costs_*_*");
        }

        internal static DateTime? ParseDailyFileTime(string name)
        {
            if (name == null) return null;
            // Only a single-digit weekday followed by an eight-digit date starting with 20
            // matches. The result is that date at midnight, and the time part of the name is
            // ignored.
            var m = DailyFileTimeRegex.Match(name);
            if (!m.Success) return null;
            var result = DateTime.ParseExact(m.Groups["1"].Value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            return result;
        }
    }
}
