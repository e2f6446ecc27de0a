/*
 * Holds the absolute Windows folder paths the archive scripts read from, computed once when the
 * class is first used. Client paths sit under the current user's profile and local application
 * data. Server paths sit under %ProgramData%. ExpandEnvironmentVariables leaves an undefined
 * variable's text as is, so a missing variable yields a literal path that simply fails to exist.
 */
using System;
using System.IO;

namespace Costs.Kit.Scripts
{
    static class PathsProvider
    {
        /// <summary>
        /// Goes through %userprofile%\AppData\Roaming rather than SpecialFolder.ApplicationData, so
        /// a relocated roaming folder is not followed.
        /// </summary>
        public static string clientLogsPath = Environment.ExpandEnvironmentVariables(@"%userprofile%\AppData\Roaming\Solteno\Эконом Эксперт. Договоры\logs");
        public static string clientConfigPath = Environment.ExpandEnvironmentVariables(@"%userprofile%\AppData\Roaming\Solteno\Эконом Эксперт. Договоры\Config");
        public static string clientLocalLogsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Solteno\Эконом Эксперт. Договоры\logs");
        /// <summary>
        /// Points to a separately named product folder, unlike the other local path.
        /// </summary>
        public static string clientLocal2LogsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Solteno\Эконом-Эксперт\logs");
        /// <summary>
        /// The scripts also build InnoSetupLogs, backup and updater subpaths from this base.
        /// </summary>
        public static string serverLogsPath = Environment.ExpandEnvironmentVariables(@"%ProgramData%\Solteno\Эконом Эксперт. Договоры\logs");
        public static string serverBackupDataPath = Environment.ExpandEnvironmentVariables(@"%ProgramData%\Solteno\Эконом Эксперт. Договоры\BackupData");
        public static string serverExternalConfigsPath = Environment.ExpandEnvironmentVariables(@"%ProgramData%\Solteno\Эконом Эксперт. Договоры\ExternalConfigs");
        public static string serverResourcesPath = Environment.ExpandEnvironmentVariables(@"%ProgramData%\Solteno\Эконом Эксперт. Договоры\resources");
        public static string serverServerVarsPath = Environment.ExpandEnvironmentVariables(@"%ProgramData%\Solteno\Эконом Эксперт. Договоры\ServerVars");
        public static string serverServerConfigsPath = Environment.ExpandEnvironmentVariables(@"%ProgramData%\Solteno\Эконом Эксперт. Договоры\ServerConfigs");
        public static string serverUpdaterDataPath = Environment.ExpandEnvironmentVariables(@"%ProgramData%\Solteno\Эконом Эксперт. Договоры\UpdaterData");
        public static string updateLogsPath = Environment.ExpandEnvironmentVariables(@"%ProgramData%\Solteno\Эконом Эксперт. Договоры\UpdateLogs");
    }
}
