/*
 * Gathers files from every client and server location into one zip. It builds a fixed list of
 * LogInfo entries and passes it to Archiver.Run, which writes the archive to outputFile. Log
 * folders are marked FilterByDate, so only files written in the last month are kept. Configuration
 * and data folders are taken whole.
 */
using System.Collections.Generic;
using Costs.Kit.Scripts;

namespace Costs.EedUtil.Scripts
{
    public class CreateAllLogsArchiveScript
    {
        public void Run(string outputFile)
        {
            // Archiver searches each SearchPath recursively, so Server's "202*.*" also picks up
            // matching files in the InnoSetupLogs, backup and updater subfolders. Server and
            // ServerInstall both scan serverLogsPath, so a file matching both patterns is added
            // under both folders. A folder that does not exist is skipped.
            var locations = new List<LogInfo>()
            {
                new LogInfo() { OutputDirName = "Client", SearchPath = PathsProvider.clientLogsPath, SearchPattern = "*.*", FilterByDate = true},
                new LogInfo() { OutputDirName = "ClientConfig", SearchPath = PathsProvider.clientConfigPath, SearchPattern = "*.*", },
                new LogInfo() { OutputDirName = "ClientLocal", SearchPath = PathsProvider.clientLocalLogsPath, SearchPattern = "*.*", FilterByDate = true},
                new LogInfo() { OutputDirName = "ClientLocal", SearchPath = PathsProvider.clientLocal2LogsPath, SearchPattern = "*.*", FilterByDate = true},

                new LogInfo() { OutputDirName = "InnoSetup", SearchPath = PathsProvider.serverLogsPath + @"\InnoSetupLogs", SearchPattern = "*.*", FilterByDate = true},
                new LogInfo() { OutputDirName = "Server", SearchPath = PathsProvider.serverLogsPath, SearchPattern = "202*.*", FilterByDate = true},
                new LogInfo() { OutputDirName = "ServerInstall", SearchPath = PathsProvider.serverLogsPath, SearchPattern = "*install*.log", FilterByDate = true},
                new LogInfo() { OutputDirName = "Backup", SearchPath = PathsProvider.serverLogsPath + @"\backup", SearchPattern = "*.*", FilterByDate = true},
                new LogInfo() { OutputDirName = "Updater", SearchPath = PathsProvider.serverLogsPath + @"\updater", SearchPattern = "*.*", FilterByDate = true},
                new LogInfo() { OutputDirName = "UpdateLogs", SearchPath = PathsProvider.updateLogsPath, SearchPattern = "*.*", FilterByDate = true},

                new LogInfo() { OutputDirName = "BackupData", SearchPath = PathsProvider.serverBackupDataPath, SearchPattern = "*.*"},
                new LogInfo() { OutputDirName = "ExternalConfigs", SearchPath = PathsProvider.serverExternalConfigsPath, SearchPattern = "*.*" },
                new LogInfo() { OutputDirName = "resources", SearchPath = PathsProvider.serverResourcesPath, SearchPattern = "*.*" },
                new LogInfo() { OutputDirName = "ServerVars", SearchPath = PathsProvider.serverServerVarsPath, SearchPattern = "*.*" },
                new LogInfo() { OutputDirName = "UpdaterData", SearchPath = PathsProvider.serverUpdaterDataPath, SearchPattern = "*.*" },
                new LogInfo { OutputDirName = "ServerConfigs", SearchPath = PathsProvider.serverServerConfigsPath, SearchPattern = "*.*", ExcludeSearchPatterns = new[] { "dbconnection*.*" } },
            };

            (new Archiver()).Run(outputFile, locations);
        }
    }
}
