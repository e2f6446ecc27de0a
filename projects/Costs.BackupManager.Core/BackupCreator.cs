/*
 * Produces a compressed backup package of a MySQL database by running the external mysqldump tool
 * into a plain dump file, then zipping that dump with a JSON metadata file and, optionally, the
 * stored document files. CreateBackup drives the sequence: it checks the cancellation token,
 * removes any stale package, builds the dump command line from the connection string, runs the
 * process through RunProcess, and hands the result to PackBackupFiles. Both steps share the dump
 * path given to the constructor. RunProcess deletes it on failure, and PackBackupFiles deletes it
 * and the metadata file once both are inside the archive.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ApplicationsConstants;
using Costs.DbConnectivity;
using Costs.Infrastructure;
using Newtonsoft.Json;
using NLog;
using Mirivex.Clr;
using Formatting = Newtonsoft.Json.Formatting;

namespace Costs.BackupManager.Core
{
    public class BackupCreator
    {
        private Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Path of the intermediate dump file; the metadata file sits beside it under the same name
        /// with ".info" appended.
        /// </summary>
        private string backupPath;
        private readonly BackupManagerSettings backupManagerSettings;
        private readonly CostsMysqlToolsSettings costsMysqlToolsSettings;
        /// <summary>
        /// Passed to the process start, so a cancellation request stops mysqldump while it runs.
        /// </summary>
        private CancellationToken token;
        private readonly string connectionString;
        /// <summary>
        /// Reset at the start of every CreateBackup and checked only after packing has finished.
        /// </summary>
        private bool canceled;

        public BackupCreator(string backupPath, BackupManagerSettings backupManagerSettings,
                             CostsMysqlToolsSettings costsMysqlToolsSettings, CancellationToken token,
                             string connectionString)
        {
            // The tool is checked here, so construction fails before any file is touched.
            var mysqldumpFullPath = CostsPaths.GetAbsolutePath(costsMysqlToolsSettings.MysqldumpExePath);
            if (!File.Exists(mysqldumpFullPath))
            {
                throw new ApplicationException("Не найдена утилита mysqldump по пути " + mysqldumpFullPath);
            }
            this.backupPath = backupPath;
            this.backupManagerSettings = backupManagerSettings;
            this.costsMysqlToolsSettings = costsMysqlToolsSettings;
            this.token = token;
            this.connectionString = connectionString;
        }

        public void CreateBackup(string backupPackPath, bool docsIncluded, string comment, DateTime nowRounded, int? dbVersion)
        {
            // A cancellation requested before the call throws here, leaving any existing package
            // at backupPackPath untouched.
            if (token.IsCancellationRequested)
            {
                throw new OperationCanceledException(token);
            }
            // Deleting the old package first means a later dump or packing failure leaves no
            // package at this path, rather than a stale one.
            if (File.Exists(backupPackPath))
            {
                File.Delete(backupPackPath);
            }
            canceled = false;

            var cb = CreateCommandBuilder();
            
            cb
               .DefaultDumpConfiguration();

            // Only when the database version equals the value tested here does the builder also
            // get AddAllTables; for any other value, including null, only the default dump
            // configuration applies.
            if (dbVersion == 772)
            {
                cb.AddAllTables();
            }

            cb
               .SetDumpFileName(backupPath);

            var dumpArgs = cb
                          .GetDumpArgs();
            // The lambda builds the text only when debug logging is on, and the password-hiding
            // variant keeps the credential out of the log while the real dumpArgs go to the
            // process.
            log.Debug(() => "dump args: " + cb.GetDumpArgsHidePassword());

            RunProcess(dumpArgs, backupPath);
            
            PackBackupFiles(backupPackPath, docsIncluded, comment, nowRounded, dbVersion, costsMysqlToolsSettings.MysqlVersion);
            
            if (canceled)
            {
                log.Trace("throw new OperationCanceledException();");
                throw new OperationCanceledException();
            }
        }

        private MySqlCommandLineBuilder CreateCommandBuilder()
        {
            return MySqlCommandLineBuilder.Create(connectionString);
        }

        /// <summary>
        /// Starts mysqldump with stderr captured in memory and waits for it, then handles three
        /// outcomes: cancellation, success (exit code 0), or failure with a logged error dump.
        /// </summary>
        private void RunProcess(string arguments, string backupPath)
        {
            using (var errorInfoStream = new MemoryStream())
            using (var mysqldump = new MysqlCmdProcessWrapper(CostsPaths.GetAbsolutePath(costsMysqlToolsSettings.MysqldumpExePath), arguments,
                new NLogLogger(log)))
            {
                try
                {
                    log.Info("Запуск Mysqldump");
                    mysqldump
                       .RedirectError(errorInfoStream, Encoding.UTF8)
                       .Start(token)
                       .Wait();
                }
                catch (TaskCanceledException)
                {
                    // A cancelled run can leave a partial dump, so it is removed before the
                    // cancellation is rethrown as OperationCanceledException tied to the token.
                    if (File.Exists(backupPath))
                    {
                        File.Delete(backupPath);
                    }
                    log.Info("Процесс mysqldump завершен принудительно");
                    throw new OperationCanceledException(token);
                }
                if (mysqldump.ExitCode == 0)
                {
                    log.Trace("mysqldump завершился успешно");
                    return;
                }
                // On a non-zero exit code the partial dump is deleted before the error is
                // reported, so no incomplete file is left for packing.
                if (File.Exists(backupPath))
                {
                    File.Delete(backupPath);
                }
                using (var sr = new StreamReader(errorInfoStream))
                {
                    // Writing the process output left the stream position at its end, so without
                    // rewinding ReadToEnd would return an empty string.
                    errorInfoStream.Seek(0, SeekOrigin.Begin);
                    var error = sr.ReadToEnd();
                    log.Error($"mysqldump.exe завершился с ошибкой (код: {mysqldump.ExitCode}). Дамп вывода: {error}");
                }
                throw new ApplicationException("Ошибка создания резервной копии");

            }
        }


        /// <summary>
        /// Writes the metadata JSON, zips the dump, the metadata and optionally the documents into
        /// backupPackPath, then deletes the two loose files.
        /// </summary>
        private void PackBackupFiles(string backupPackPath, bool docsIncluded, string comment, DateTime nowRounded, int? dbVersion, string mysqlConfiguredVersion)
        {
            // For a dump at "dir/name.ext" the metadata goes to "dir/name.ext.info".
            var infoPath = backupPath + ".info";
            log.Trace("Подготовка информации о резервной копии");
            var backupInfo = new BackupInfo
            {
                createdAt = nowRounded,
                docsIncluded = docsIncluded,
                comment = comment,
                actualDBVersion = dbVersion,
                productExpectedDBVersion = 779,
                programVersion = "26.4.2",
                mysqlConfiguredVersion = mysqlConfiguredVersion,
                commit = "32152f",
            };

            // The metadata must exist on disk first, because CreateEntryFromFile reads its content
            // from a file.
            File.WriteAllText(infoPath, JsonConvert.SerializeObject(backupInfo, Formatting.Indented));

            log.Trace("Создание архива резервной копии");
            using (var stream = new FileStream(backupPackPath, FileMode.Create))
            {
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Create))
                {
                    // Entries are named by file name only, so the dump and the metadata sit at the
                    // archive root; BackupReader later finds the metadata by its ".info" ending.
                    archive.CreateEntryFromFile(backupPath, Path.GetFileName(backupPath));
                    archive.CreateEntryFromFile(infoPath, Path.GetFileName(infoPath));
                    if (docsIncluded)
                    {
                        // Only the top-level files of the documents folder are added, and a
                        // missing folder simply adds nothing.
                        var filesDirInfo = new DirectoryInfo(CostsPaths.FilesPath);
                        if (filesDirInfo.Exists)
                        {
                            foreach (var file in filesDirInfo.GetFiles())
                            {
                                // Documents are stored under the "files" prefix, which is how
                                // BackupExtractor tells them apart from the dump and metadata.
                                archive.CreateEntryFromFile(file.FullName, Path.Combine("files", file.Name));
                            }
                        }
                    }
                }
            }

            log.Trace("файл sql упакован в архив");

            // The deletions run only after the archive is closed; if anything above throws, the
            // dump and metadata files remain on disk.
            File.Delete(backupPath);
            File.Delete(infoPath);

            log.Trace("файл sql удален (в архиве он остался)");
        }
    }
}
