/*
 * Runs a backup in one of several modes and, for daily backups, rotates older daily files into a
 * weekly folder. CreateBackup wraps CreateBackup_ so that any exception marks the stored status as
 * failed before rethrowing, while a completed run marks it as passed. CreateBackup_ picks a
 * timestamped name and a mode-specific folder, and has BackupCreator produce the .eebackup
 * package. In Daily mode it then keeps, moves or deletes dated daily files. DbVersion is read from
 * the repository once and cached, and a failed read is cached as null.
 */
using Costs.DbConnectivity;
using Costs.Infrastructure;
using static MoreLinq.Extensions.DistinctByExtension;
using NLog;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Costs.BackupManager.Core
{
    public class Backuper
    {
        public enum Mode
        {
            Manual, Daily, Auto, Cloud, AppMenual, HabitsAndServiceLogs, NoInternal
        }

        private readonly Func<Config> configProvider;
        private readonly Mode mode;
        private readonly string connectionString;
        private readonly ILog log;
        private BackupManagerSettings backupManagerSettings;
        private readonly CostsMysqlToolsSettings costsMysqlToolsSettings;
        private DBRepository repo;

        public Backuper(Func<Config> configProvider, BackupManagerSettings appConfig, CostsMysqlToolsSettings costsMysqlToolsSettings, Mode mode, string connectionString, ILog log)
        {
            this.configProvider = configProvider;
            backupManagerSettings = appConfig;
            this.costsMysqlToolsSettings = costsMysqlToolsSettings;
            this.mode = mode;
            this.connectionString = connectionString;
            this.repo = ServiceCreator.singleton.GetDbRepository(log);
            this.log = log;
        }

        /// <summary>
        /// The first call queries the repository and any exception leaves null; either way the flag
        /// is set, so the query is never retried for this instance.
        /// </summary>
        public int? DbVersion
        {
            get
            {
                if (dbVersionRead)
                {
                    return dbVersion;
                }
                try
                {
                    dbVersion = repo.GetDbVersion();
                }
                catch
                {
                    //ignore
                }
                dbVersionRead = true;
                return dbVersion;
            }
        }

        public string CreateBackup(bool docsIncluded, string comment, string инн, CancellationToken token)
        {
            try
            {
                return CreateBackup_(docsIncluded, comment, инн, token);
            }
            catch
            {
                BackupStatusStorage.IsBackupFailed = true;
                throw;
            }
        }
        private string CreateBackup_(bool docsIncluded, string comment, string инн, CancellationToken token)
        {
            // The raw time sets the retention cutoff, while the rounded time is used for both the
            // file name and the metadata so the two agree.
            var now = DateTime.Now;
            var nowRounded = Utils.GetRoundedDateTime(now);

            var fileName = Utils.FormatBackupFileName(nowRounded, mode == Mode.Daily, инн);

            var path = EnsureFolderPath();

            var backupPath = Path.Combine(path, fileName);
            // The package has the same folder and base name as the dump, with the extension
            // replaced by ".eebackup".
            var backupPackPath = Path.Combine(Path.GetDirectoryName(backupPath), Path.GetFileNameWithoutExtension(backupPath) + ".eebackup");

            var backupCreator = new BackupCreator(backupPath, backupManagerSettings, CostsDbConnectivityConfiguration.MysqlToolsSettings, token, connectionString);
            backupCreator.CreateBackup(backupPackPath, docsIncluded, comment, nowRounded, DbVersion);

            log.Info("Создана резервная копия {0}. {1} комментарий: \"{2}\"", backupPackPath, docsIncluded ? "Документы включены" : "Документы исключены", comment);

            if (mode == Mode.Daily)
            {
                var weeklyPath = Path.Combine(path, "Weekly");
                if (!Directory.Exists(weeklyPath))
                {
                    Directory.CreateDirectory(weeklyPath);
                }

                var pattern = Utils.GetDailySearchPattern();

                // Daily files are collected from the mode's folder by name pattern, and only those
                // whose time can be parsed from the name take part in rotation.
                var files = new DirectoryInfo(path).GetFiles(pattern)
                    .Select(fi => new BackupFileInfo(fi, Utils.ParseDailyFileTime(fi.Name)))
                    .Where(x => x.Time.HasValue)
                    .ToList();

                // Files newer than two months are dropped from the list and stay on disk
                // untouched; for example, a file from a week ago stays, while one from three
                // months ago goes on to rotation.
                files.RemoveAll(x => x.Time.Value > now.AddMonths(-2));

                // Dates already covered by a weekly copy, used to delete daily files that would
                // duplicate them.
                var existedWeeklyCopiesDates = new DirectoryInfo(weeklyPath).GetFiles(pattern)
                    .Select(fi => new BackupFileInfo(fi, Utils.ParseDailyFileTime(fi.Name)))
                    .Where(x => x.Time.HasValue)
                    .Select(x => x.Time.Value.Date)
                    .ToHashSet();

                var weeklyFiles = GetWeeklyFiles(files);

                // A file whose date already has a weekly copy is deleted; otherwise a chosen
                // Wednesday file is moved to Weekly and every other file is deleted.
                foreach (var file in files)
                {
                    if (existedWeeklyCopiesDates.Contains(file.Time.Value.Date))
                    {
                        DeleteFile(file.File);
                    }
                    else if (weeklyFiles.Contains(file))
                    {
                        MoveFile(file.File, weeklyPath);
                    }
                    else
                    {
                        DeleteFile(file.File);
                    }
                }
            }
            // Reached even when some moves or deletes failed, because DeleteFile and MoveFile log
            // errors instead of throwing.
            BackupStatusStorage.IsBackupFailed = false;
            return backupPackPath;
        }

        /// <summary>
        /// Keeps Wednesday files only, with one per calendar date: DistinctBy retains the first
        /// file seen for each date.
        /// </summary>
        private List<BackupFileInfo> GetWeeklyFiles(List<BackupFileInfo> dailyFiles)
        {
            return dailyFiles
                .Where(x => x.Time.Value.DayOfWeek == DayOfWeek.Wednesday)
                .DistinctBy(x => x.Time.Value.Date)
                .ToList();
        }

        private void DeleteFile(FileInfo file)
        {
            try
            {
                file.Delete();
                log.Debug("Удален файл {0}", file.FullName);
            }
            catch (Exception ex)
            {
                log.Error("Не получилось удалить файл {0}. {1}", file.FullName, ex);
            }
        }

        /// <summary>
        /// FileInfo.MoveTo throws when the destination already exists; the error is logged and the
        /// file stays in the daily folder.
        /// </summary>
        private void MoveFile(FileInfo file, string directory)
        {
            var originFile = file.FullName;
            var destFile = Path.Combine(directory, file.Name);
            try
            {
                file.MoveTo(destFile);
                log.Debug("Перемещен файл {0} в {1}", originFile, destFile);
            }
            catch (Exception ex)
            {
                log.Error("Не получилось переместить файл {0} в {1}. {2}", originFile, destFile, ex);
            }
        }

        /// <summary>
        /// Manual and AppMenual use the configured folder itself, Cloud uses a "ToCloud" folder in
        /// the system temp path, and every other mode uses the Auto subfolder.
        /// </summary>
        public static string GetPath(Config config, Mode mode)
        {
            switch (mode)
            {
                case Mode.Manual:
                case Mode.AppMenual:
                    return config.backupFolder;
                case Mode.Daily:
                case Mode.Auto:
                    return Path.Combine(config.backupFolder, "Auto");
                case Mode.Cloud:
                    return Path.Combine(Path.GetTempPath(), "ToCloud");
                default:
                    return Path.Combine(config.backupFolder, "Auto");
            }
        }

        private string EnsureFolderPath()
        {
            var path = GetPath(configProvider(), mode);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Cache behind DbVersion; dbVersionRead distinguishes "not read yet" from "read and null".
        /// </summary>
        private int? dbVersion;
        private bool dbVersionRead;
        
        /// <summary>
        /// Pairs a file with the time parsed from its name. Equals is not overridden, so equality
        /// is by reference.
        /// </summary>
        private class BackupFileInfo
        {
            public readonly FileInfo File;
            public readonly DateTime? Time;

            public BackupFileInfo(FileInfo file, DateTime? time)
            {
                File = file;
                Time = time;
            }

            public override string ToString()
            {
                return File.FullName + " " + Time?.ToString("o");
            }
        }
    }
}
