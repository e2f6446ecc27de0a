/*
 * Builds a smaller archive from only the four client-side locations, the same entries that open
 * the full archive list. It then hands them to Archiver, so the zip holds just Client,
 * ClientConfig and ClientLocal folders.
 */
using System.Collections.Generic;
using Costs.Kit.Scripts;

namespace Costs.EedUtil.Scripts
{
    public class CreateClientLogsArchiveScript
    {
        public void Run(string outputFile)
        {
            var locations = new List<LogInfo>()
            {
                new LogInfo() { OutputDirName = "Client", SearchPath = PathsProvider.clientLogsPath, SearchPattern = "*.*", FilterByDate = true},
                new LogInfo() { OutputDirName = "ClientConfig", SearchPath = PathsProvider.clientConfigPath, SearchPattern = "*.*", },
                new LogInfo() { OutputDirName = "ClientLocal", SearchPath = PathsProvider.clientLocalLogsPath, SearchPattern = "*.*", FilterByDate = true},
                new LogInfo() { OutputDirName = "ClientLocal", SearchPath = PathsProvider.clientLocal2LogsPath, SearchPattern = "*.*", FilterByDate = true},
            };

            (new Archiver()).Run(outputFile, locations);
        }
    }
}
