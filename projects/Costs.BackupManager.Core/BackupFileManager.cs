/*
 * Finds the creation time of the newest .eebackup package with readable metadata across the backup
 * folder and its Auto and Auto\Weekly subfolders. GetLatestGoodBackupTime gathers candidates with
 * FetchFolder, reads each file's metadata through BackupReader, and returns the latest createdAt.
 * A result of null means the folder is missing, holds no packages, or none of them could be read.
 */
using ApplicationsConstants;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Costs.Infrastructure;
using Newtonsoft.Json;
using NLog;
using Mirivex.Clr;

namespace Costs.BackupManager.Core
{
    public class BackupFileManager
    {
        private readonly ILog log;

        public string BackupDirectory { get; }

        /// <summary>
        /// The backup folder comes from the configuration that the service creator's config manager
        /// loads.
        /// </summary>
        public static BackupFileManager Create(ILog log)
        {
            return new BackupFileManager(
                ServiceCreator.singleton.GetConfigManager().LoadConfig().backupFolder, log);
        }

        public BackupFileManager(string backupDirectory, ILog log)
        {
            this.BackupDirectory = backupDirectory;
            this.log = log;
        }

        public DateTime? GetLatestGoodBackupTime()
        {
            if (!Directory.Exists(BackupDirectory))
            {
                log.Error("Не найдена директория для бэкапа {0}", BackupDirectory);
                return null;
            }

            var backupFiles = new List<string>();
            // These three folders are where Backuper places manual, automatic and weekly copies.
            backupFiles.AddRange(FetchFolder(BackupDirectory));
            backupFiles.AddRange(FetchFolder(Path.Combine(BackupDirectory, "Auto")));
            backupFiles.AddRange(FetchFolder(Path.Combine(BackupDirectory, "Auto", "Weekly")));

            if (backupFiles.Count == 0)
            {
                return null;
            }

            var times = backupFiles.Select(GetCreatedAtDateTime).Where(x => x.HasValue).Select(x => x.Value).ToList();
            if (times.Count == 0)
            {
                return null;
            }

            return times.Max();
        }

        private DateTime? GetCreatedAtDateTime(string file)
        {
            try
            {
                // When a package has no ".info" entry, GetInfo returns null and reading createdAt
                // throws; the catch below turns that into a logged null as well.
                return BackupReader.GetInfo(file).createdAt;
            }
            catch (Exception ex)
            {
                log.Error("{0}:{1}", file, ex);
            }
            return null;
        }

        private IEnumerable<string> FetchFolder(string backupFolder)
        {
            if (!Directory.Exists(backupFolder))
            {
                return Enumerable.Empty<string>();
            }
            try
            {
                // ToList runs inside the try, so enumeration errors are caught here and not later
                // by the caller.
                return Directory.EnumerateFiles(backupFolder).Where(x => x.EndsWith(".eebackup", StringComparison.OrdinalIgnoreCase)).ToList();
            }
            catch(Exception ex)
            {
                log.Error("FetchFolder {0}:{1}",  backupFolder, ex);
                return Enumerable.Empty<string>();
            }
        }
    }
}
