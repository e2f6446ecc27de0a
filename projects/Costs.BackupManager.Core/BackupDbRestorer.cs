/*
 * Restores a database from a plain .sql file or an .eebackup package by building a temporary SQL
 * script and running it through the mysql command-line tool. Restore checks that the tool exists.
 * It then has GenerateRestoreScriptTo write a drop, create and use prelude followed by the raw
 * dump bytes into the temp file, and runs mysql with that file as its source. GetSqlStream chooses
 * how the dump is read from the file extension. When mysql exits with a non-zero code, DumpErrors
 * saves the captured output to the error-log directory before an exception is thrown.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using ApplicationsConstants;
using Costs.DbConnectivity;
using Costs.Infrastructure;
using Newtonsoft.Json;
using NLog;
using Mirivex.Clr;

namespace Costs.BackupManager.Core
{
    public class BackupDbRestorer
    {
        private readonly CostsMysqlToolsSettings costsMysqlToolsSettings;
        private readonly string connectionString;
        private readonly Logger log = LogManager.GetCurrentClassLogger();

        public BackupDbRestorer(CostsMysqlToolsSettings costsMysqlToolsSettings, string connectionString)
        {
            this.costsMysqlToolsSettings = costsMysqlToolsSettings;
            this.connectionString = connectionString;
        }

        public void Restore(string backupFilePath)
        {
            log.Info("Восстановление {0}", backupFilePath);
            var mysqldumpFullPath = CostsPaths.GetAbsolutePath(costsMysqlToolsSettings.MysqlExePath);
            if (!File.Exists(mysqldumpFullPath))
            {
                throw new ApplicationException("Не найдена утилита mysql");
            }

            // The temp file is disposed only after the mysql process has finished reading it,
            // because the process wrapper is nested inside this using block.
            using (var tempSqlFile = new TempFile())
            {
                GenerateRestoreScriptTo(tempSqlFile, backupFilePath);
                log.Trace("Файл скрипта воcстановления: {0}", tempSqlFile);

                // No database is given to the command line here; the script's own use statement
                // selects the database after re-creating it.
                var args = MySqlCommandLineBuilder
                          .Create(connectionString)
                          .Custom("-B")
                          .MaxAllowedPacket(512)
                          .SetSqlSourceFile(tempSqlFile)
                          .Database(null)
                          .GetSqlCmdArgs();

                using (var mysqlProcWrapper =
                    new MysqlCmdProcessWrapper(mysqldumpFullPath, args, new NLogLogger(log)))
                {
                    // Standard output and standard error share one stream, so the saved dump holds
                    // both, interleaved in the order written.
                    var errorInfoStream = new MemoryStream();
                    mysqlProcWrapper
                       .RedirectError(errorInfoStream, Encoding.UTF8)
                       .RedirectOutput(errorInfoStream, Encoding.UTF8)
                       .Start()
                       .Wait();

                    // Any non-zero exit code is treated as failure: the output is saved to disk
                    // first, and then an exception is thrown.
                    if (mysqlProcWrapper.ExitCode != 0)
                    {
                        log.Error("Код возврата утилиты mysql.exe {0}", mysqlProcWrapper.ExitCode);
                        DumpErrors(backupFilePath, errorInfoStream);
                        throw new ApplicationException("mysql.exe завершился с ошибкой");
                    }

                    log.Info("Скрипт выполнен успешно");

                }
            }

        }

        /// <summary>
        /// Writes a script that drops and re-creates the target database, switches to it, and then
        /// appends the dump's bytes unchanged.
        /// </summary>
        private void GenerateRestoreScriptTo(string tempSqlFileName, string backupFilePath)
        {
            var cb = MySqlCommandLineBuilder.Create(connectionString);
            // The database name comes from the connection string and is quoted so names containing
            // backticks stay valid identifiers.
            var database = QuoteIdentifier(cb.MysqlDatabase);
            // The writer opens in append mode, so the prelude goes after any content already in
            // the file.
            using (var tempSqlFileStream = new StreamWriter(tempSqlFileName, true, Encoding.UTF8))
            {
                tempSqlFileStream.WriteLine("drop database if exists {0};", database);
                tempSqlFileStream.WriteLine("create database {0};", database);
                tempSqlFileStream.WriteLine("use {0};", database);
                // The prelude is flushed before raw bytes go to BaseStream; otherwise the buffered
                // text would land after the dump instead of before it.
                tempSqlFileStream.Flush();
                // ReSharper disable once PossibleNullReferenceException
                using (var sqlStream = GetSqlStream(backupFilePath))
                {
                    sqlStream.CopyTo(tempSqlFileStream.BaseStream);
                }
            }
        }

        private static string QuoteIdentifier(string name)
        {
            // For example, my`db becomes `my``db`, and a null name stays null.
            return name == null ? null : "`" + name.Replace("`", "``") + "`";
        }

        private static Stream GetSqlStream(string backupFilePath)
        {
            // The extension is lowercased, so ".SQL" and ".EEBACKUP" match too; any other
            // extension throws NotImplementedException with the extension as its message.
            var extension = Path.GetExtension(backupFilePath).ToLowerInvariant();
            if (extension == ".sql")
            {
                return File.OpenRead(backupFilePath);
            }
            if (extension == ".eebackup")
            {
                return new EebackupSqlStream(backupFilePath);
            }
            throw new NotImplementedException(extension);
        }

        /// <summary>
        /// Saves the captured mysql output so a failed restore can be examined after the exception.
        /// </summary>
        private void DumpErrors(string backupFilePath, MemoryStream outputStream)
        {
            if (!Directory.Exists(CostsPaths.BackupErrorLogPath))
            {
                Directory.CreateDirectory(CostsPaths.BackupErrorLogPath);
            }
            // For a backup named "x.eebackup" the output is written as "x.stdout" in the error-log
            // directory, after passing through Utils.MakeUniqueFileName.
            var outputFileName =
                Utils.MakeUniqueFileName(Path.Combine(CostsPaths.BackupErrorLogPath,
                    Path.GetFileNameWithoutExtension(backupFilePath)) + ".stdout");
            File.WriteAllBytes(outputFileName, outputStream.ToArray());
            log.Error("Вывод утилиты записан в файл '{0}'", outputFileName);
        }
    }
}
