/*
 * Holds five maintenance flags that are saved to a config file; IsEmpty is true only when all five
 * are false, and the manager then deletes the file instead of writing it.
 */
namespace Costs.DbConnectivity
{
    public class MaintenanceSettings
    {
        public bool StopUpdateInstallersServerDownload { get; set; }
        public bool StopUpdateInstallersClientDownload   { get; set; }
        public bool StopApplicationUpdater { get; set; }
        public bool StopCacheUpdater { get; set; }
        public bool StopAutoEisImport { get; set; }

        public bool IsEmpty()
        {
            return !StopApplicationUpdater && !StopCacheUpdater && !StopAutoEisImport && !StopUpdateInstallersServerDownload
                   && !StopUpdateInstallersClientDownload;
        }
    }
}
