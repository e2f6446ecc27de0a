/*
 * Reads the backup manager's settings, a don't-stop-service flag and the service port, from the
 * application configuration file.
 */
using System;
using System.Configuration;
using NLog;

namespace Costs.BackupManager.Core
{
    public class BackupManagerSettings
    {
        public bool DontStopService { get; set; }
       
    }

    public static class BackupManagerSettingsReader
    {
        private static Logger log = LogManager.GetCurrentClassLogger();
        private const int defaultAppPort = 33090;

        public static BackupManagerSettings ReadAppConfig()
        {
            var appSettings = new BackupManagerSettings()
            {
                DontStopService = "true".Equals(ConfigurationManager.AppSettings["dontStopService"] ?? "false", StringComparison.OrdinalIgnoreCase),

            };
           return appSettings;
        }

        public static int GetServicePort()
        {
            var portString = ConfigurationManager.AppSettings["AppPort"];
            // A missing, blank or non-numeric value such as "abc" falls back to defaultAppPort,
            // while "8080" gives 8080.
            if (string.IsNullOrWhiteSpace(portString) || !int.TryParse(portString, out var port))
            {
                return defaultAppPort;
            }
            return port;
        }

    }
}
