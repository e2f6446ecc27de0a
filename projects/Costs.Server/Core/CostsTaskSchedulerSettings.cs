/*
 * Plain settings holder for scheduler timings: one flag plus TimeSpan properties whose names pair
 * a service and task with a start delay, interval, time of day or random range. Nothing here
 * validates or fills values, so an unset property stays TimeSpan.Zero and StopBackups stays false;
 * how each value is read is up to the code that consumes this object.
 */
namespace Costs.Server.Core
{
    public class CostsTaskSchedulerSettings
    {
        public bool StopBackups { get; set; }

        public System.TimeSpan
            BackupStorageService_CreateBackupAndSendToCloud_TaskStartDelay { get; set; }

        public System.TimeSpan TenderPlan20EISUpdater_TaskAtTime { get; set; }

        /// <summary>
        /// The RndRange properties are separate values; nothing here applies them to the delay or
        /// time they are named after.
        /// </summary>
        public System.TimeSpan
            BackupStorageService_CreateBackupAndSendToCloud_TaskStartDelayRndRange { get; set; }

        public System.TimeSpan TenderPlan20EISUpdater_TaskAtTimeRndRange { get; set; }

        public System.TimeSpan OrphanCleanerService_RunOnce_TaskStartDelay { get; set; }

        public System.TimeSpan DbCheckTask_CheckWithLock_TaskAtTime { get; set; }

        public System.TimeSpan DbCheckTask_CheckNoLock_TaskInterval { get; set; }

        public System.TimeSpan DbCheckTask_CheckNoLock_TaskStartDelay { get; set; }

        public System.TimeSpan LicenseCheckerService_TaskInterval { get; set; }

        public System.TimeSpan LicenseCheckerService_TaskStartDelay { get; set; }

        public System.TimeSpan ExternalConfigsUpdater_TaskInterval { get; set; }

        public System.TimeSpan ExternalConfigsUpdater_TaskStartDelay { get; set; }

        public System.TimeSpan DbStatisticsService_TaskInterval { get; set; }

        public System.TimeSpan DbStatisticsService_TaskStartDelay { get; set; }

        public System.TimeSpan BackupStorageService_CreateBackupAndSendToCloud_TaskInterval { get; set; }

        public System.TimeSpan BackupStorageService_CreateLocalBackup_TaskAtTime { get; set; }
    }
}
