/*
 * Persists whether the last backup failed, as a small JSON status file in a single directory. The
 * setter deletes the files already there and writes a new one whose name carries the UTC time. The
 * getter reads the file whose full path sorts last. A missing directory, an empty directory or
 * content that cannot be parsed all read as not failed.
 */
using ApplicationsConstants;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;

namespace Costs.BackupManager.Core
{
    public class BackupStatus
    {
        public bool IsFailed { get; set; }
        public string Description { get; set; }

    }
    public static class BackupStatusStorage
    {
        private const string FailedDesc = "The backup has been failed";
        private const string SucceededDesc = "The backup has been succeeded";
        public static bool IsBackupFailed
        {
            get
            {
                if (!Directory.Exists(CostsPaths.BackupIsFailedDirPath))
                {
                    return false;
                }
                // Names share the same prefix and a fixed-width timestamp, so the descending name
                // order puts the most recent file first.
                var latestBackupResultFileName = Directory.EnumerateFiles(CostsPaths.BackupIsFailedDirPath)
                    .OrderByDescending(x => x).FirstOrDefault();
                if (string.IsNullOrEmpty(latestBackupResultFileName))
                {
                    return false;
                }
                try
                {
                    var backupStatus = JsonConvert.DeserializeObject<BackupStatus>(File.ReadAllText(latestBackupResultFileName));
                    return backupStatus.IsFailed;
                }
                catch
                {
                    // ignored
                    return false;
                }
            }
            set
            {
                if (!Directory.Exists(CostsPaths.BackupIsFailedDirPath))
                {
                    Directory.CreateDirectory(CostsPaths.BackupIsFailedDirPath);
                }

                // Deletion errors are swallowed, so older files can survive; the getter's sort
                // still picks the newest one.
                RemovePreviousFiles();

                // The timestamp has one-second resolution, so two writes within the same second
                // target the same name and the later one overwrites it.
                File.WriteAllText(
                    Path.Combine(CostsPaths.BackupIsFailedDirPath,
                        "backup-result-" + DateTimeOffset.UtcNow.ToString("yyyy-MM-dd-HH-mm-ss") + ".status"),
                    JsonConvert.SerializeObject(new BackupStatus
                    {
                        IsFailed = value,
                        Description = value ? FailedDesc : SucceededDesc
                    }));
            }
        }



        /// <summary>
        /// Expects the status directory to exist, since EnumerateFiles throws on a missing
        /// directory; the setter creates it before calling.
        /// </summary>
        public static void RemovePreviousFiles()
        {
            foreach (var file in Directory.EnumerateFiles(CostsPaths.BackupIsFailedDirPath))
            {
                try
                {
                    File.Delete(file);
                }
                catch
                {
                }
            }
        }
    }
}
