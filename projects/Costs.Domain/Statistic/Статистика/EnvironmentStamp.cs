/*
 * Captures a snapshot of the running process's environment when constructed and turns it into a
 * one-line JSON string. SendStatistics writes that JSON to the given log and then sends it as a
 * technical-information statistics event, with "Environment " plus the component name as the
 * action, so each application component can report its own stamp. The .NET release number comes
 * from a registry lookup that returns 0 instead of throwing.
 */
namespace Costs.Statistic.Статистика
{
    using System;
    using System.Globalization;
    using Microsoft.Win32;
    using Mirivex.Clr;
    using Newtonsoft.Json;

    /// <summary>
    /// Сведения об окружении, в котором запущено приложение: ОС, разрядность, версия среды.
    /// </summary>
    public class EnvironmentStamp
    {
        public EnvironmentStamp()
        {
            OsVersion = Environment.OSVersion.VersionString;
            Is64BitOperatingSystem = Environment.Is64BitOperatingSystem;
            Is64BitProcess = Environment.Is64BitProcess;
            ClrVersion = Environment.Version.ToString();
            // Construction reads HKLM through this call; a missing key or any error only yields 0.
            NetRelease = Get45PlusReleaseKeyFromRegistry();
            ProcessorCount = Environment.ProcessorCount;
            Culture = CultureInfo.CurrentCulture.Name;
            UiCulture = CultureInfo.CurrentUICulture.Name;
            // Only the Mono runtime defines this type, so finding it means the process runs on
            // Mono.
            IsMono = Type.GetType("Mono.Runtime") != null;
        }

        public string OsVersion { get; set; }

        public bool Is64BitOperatingSystem { get; set; }

        public bool Is64BitProcess { get; set; }

        public string ClrVersion { get; set; }

        public int NetRelease { get; set; }

        public int ProcessorCount { get; set; }

        public string Culture { get; set; }

        public string UiCulture { get; set; }

        public bool IsMono { get; set; }

        public bool IsServerOS { get; set; }

        public bool IsWorkstationOS { get; set; }

        public bool IsLinuxesClient { get; set; }

        public string AsJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.None);
        }

        /// <summary>
        /// Пишет окружение в журнал и отправляет его в статистику от имени компонента приложения.
        /// </summary>
        public static void SendStatistics(string appComponent, ILog log, EnvironmentStamp environmentStamp)
        {
            var json = environmentStamp.AsJson();
            log.Info("Env ({0}): {1}", appComponent, json);
            // json is already a string, so the string overload is chosen and the collector gets
            // the label as is, with no second serialization.
            Statistics.Event(КатегорияСтатистики.ТехническаяИнформация, "Environment " + appComponent, json);
        }

        /// <summary>
        /// Номер выпуска .NET Framework 4.5+ из реестра (Release), 0 если не установлен или не найден.
        /// </summary>
        public static int Get45PlusReleaseKeyFromRegistry()
        {
            const string subkey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";
            try
            {
                // The 32-bit view is opened explicitly so a 64-bit process reads the same key as a
                // 32-bit one; a missing subkey gives null, which the ?. below turns into 0.
                using (var ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(subkey))
                {
                    var release = ndpKey?.GetValue("Release");
                    return release != null ? Convert.ToInt32(release) : 0;
                }
            }
            catch (Exception)
            {
                // Any failure, such as denied access or a value Convert.ToInt32 can't convert,
                // reports 0, the same as a missing value.
                return 0;
            }
        }
    }
}
