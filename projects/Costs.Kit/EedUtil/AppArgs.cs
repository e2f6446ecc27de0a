/*
 * Four independent boolean properties, each false until set, with no logic of their own.
 */
namespace Costs.EedUtil
{
    public class AppArgs
    {
        public bool CreateAllLogsArchive { get; set; }
        public bool DownloadClientLinuxInstaller { get; set; }
        public bool DownloadClientWindowsInstaller { get; set; }
        public bool CreateClientLogsArchive { get; set; }
    }
}
