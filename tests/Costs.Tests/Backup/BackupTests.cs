/*
 * Integration tests of the backup code against a real local MariaDB, reached by the mysql and
 * mysqldump clients. One BackupDatabaseFixture is shared by every test of the class. It creates an
 * account and databases whose names all carry one random suffix, fills a three-row Kontragent
 * table in the src database, writes the tool paths and starts connectivity. Tests back src up
 * through Backuper, restore the archive into dst or kept through BackupDbRestorer, and read the
 * rows back as root through Rows. Dispose drops the databases, the accounts and the temp folder,
 * in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Costs.BackupManager.Core;
using Costs.DbConnectivity;
using Mirivex.Clr;
using MySqlConnector;
using Xunit;

namespace Costs.Tests.Backup
{
    /// <summary>
    /// Databases of their own on the local MariaDB, reached by the backup code through the mysql/mysqldump clients
    /// (over TCP with a password account, as the tools pass --port), set up and dropped here as root over the socket.
    /// </summary>
    public sealed class BackupDatabaseFixture : IDisposable
    {
        /// <summary>
        /// Root over the Unix socket with no password. Rows appends "Database=..." straight after
        /// this constant, so it must keep its trailing semicolon or that connection string breaks.
        /// </summary>
        private const string Socket = "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User Id=root;";
        /// <summary>
        /// The first eight hex digits of a fresh GUID. They keep the account, the databases and the
        /// temp folder of one run apart from those of any other run on the same server.
        /// </summary>
        private readonly string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string user;
        /// <summary>
        /// A 32-character hex password. It exists only while the fixture lives, because Dispose
        /// drops the account.
        /// </summary>
        private readonly string password = Guid.NewGuid().ToString("N");
        /// <summary>
        /// Parent of every folder the tests write archives, service files and restored documents
        /// into. Dispose deletes it with all its contents.
        /// </summary>
        public readonly string Folder;

        public BackupDatabaseFixture()
        {
            user = "costs_bk_" + suffix;
            Folder = Path.Combine(Path.GetTempPath(), "costs-backup-tests-" + suffix);
            Directory.CreateDirectory(Folder);
            foreach (var host in new[] { "localhost", "127.0.0.1" })
            {
                Execute($"create user '{user}'@'{host}' identified by '{password}'");
                // In a GRANT database pattern "_" is a one-character wildcard, so each underscore
                // is escaped: \\_ in the C# string becomes \_ in SQL. The trailing % then covers
                // src, dst, kept and any other name that Db builds.
                Execute($"grant all privileges on `costs\\_bk\\_{suffix}%`.* to '{user}'@'{host}'");
            }
            // utf8mb4 keeps the Cyrillic names and quotes intact through dump and restore, which
            // the exact row comparisons rely on.
            Execute($"create database `{Db("src")}` character set utf8mb4");
            Execute($"create table `{Db("src")}`.Kontragent (Id int primary key, Naimenovanie varchar(100)) character set utf8mb4");
            // The three rows test the awkward cases: embedded double quotes, Cyrillic text and a
            // null name. Rows shows the null as "-", so a faithful restore reads back as "1:ООО
            // \"Ромашка\"", "2:ИП Иванов", "3:-".
            Execute($"insert into `{Db("src")}`.Kontragent values (1, 'ООО \"Ромашка\"'), (2, 'ИП Иванов'), (3, null)");

            // the tool paths the programs read from ServerConfigs, then the connectivity start every program makes
            var log = new DummyLogger();
            // Fixed Linux paths for the two client programs. The tests hand
            // CostsDbConnectivityConfiguration.MysqlToolsSettings to Backuper and
            // BackupDbRestorer, so these paths are written before Init runs.
            new CostsMysqlToolsSettingsManager(log).WriteSettings(new CostsMysqlToolsSettings
            {
                MysqlExePath = "/usr/bin/mysql",
                MysqldumpExePath = "/usr/bin/mysqldump",
                MysqlVersion = "10.11"
            });
            // (a missing dbconnection.cfg is written from this default: the local server's database, not the test's)
            CostsDbConnectivityConfiguration.Init("Database=costs; Data Source=127.0.0.1; Port=3306", log);
        }

        /// <summary>
        /// Every database name is built here. Each one falls under the grant pattern and is dropped
        /// in Dispose only if its short name is in that list; for example Db("dst") gives
        /// costs_bk_&lt;suffix&gt;_dst.
        /// </summary>
        public string Db(string name) => $"costs_bk_{suffix}_{name}";

        /// <summary>
        /// A TCP connection with the fixture's own password account, the way the backup tools
        /// connect. Rows and Execute use root over the socket instead.
        /// </summary>
        public string ConnectionString(string name) =>
            $"Database={Db(name)}; Data Source=127.0.0.1; Port=3306; User Id={user}; Password={password}";

        /// <summary>
        /// Reads Kontragent of one database as "Id:Name" strings in Id order, with a null name
        /// shown as "-". This lets a test compare a whole table against one expected array.
        /// </summary>
        public List<string> Rows(string name)
        {
            using (var connection = new MySqlConnection(Socket + "Database=" + Db(name)))
            {
                connection.Open();
                using (var command = new MySqlCommand("select concat(Id, ':', ifnull(Naimenovanie, '-')) from Kontragent order by Id", connection))
                using (var reader = command.ExecuteReader())
                {
                    var rows = new List<string>();
                    while (reader.Read())
                    {
                        rows.Add(reader.GetString(0));
                    }
                    return rows;
                }
            }
        }

        /// <summary>
        /// Runs one statement as root with no default database, so every statement passed in names
        /// its database in backticks.
        /// </summary>
        public static void Execute(string sql)
        {
            using (var connection = new MySqlConnection(Socket))
            {
                connection.Open();
                using (var command = new MySqlCommand(sql, connection))
                    command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Drops only the three names the tests use, and "if exists" tolerates a database a test
        /// never created. A test that adds another database name needs that name added here too, or
        /// the database is left behind.
        /// </summary>
        public void Dispose()
        {
            foreach (var name in new[] { "src", "dst", "kept" })
            {
                Execute($"drop database if exists `{Db(name)}`");
            }
            foreach (var host in new[] { "localhost", "127.0.0.1" })
            {
                Execute($"drop user if exists '{user}'@'{host}'");
            }
            Directory.Delete(Folder, true);
        }
    }

    [Collection("service manager")] // SERVICE_MANAGER_CONFIG is one per process
    public class BackupTests : IClassFixture<BackupDatabaseFixture>
    {
        /// <summary>
        /// The single fixture instance that xUnit shares among all tests of this class.
        /// </summary>
        private readonly BackupDatabaseFixture db;
        /// <summary>
        /// Logger shared by every Backuper and extractor that the tests create.
        /// </summary>
        private readonly ILog log = new DummyLogger();

        public BackupTests(BackupDatabaseFixture db)
        {
            this.db = db;
        }

        /// <summary>
        /// Each Backuper dumps src into the given folder. The config delegate builds a fresh Config
        /// on each call. The mode decides where the archive goes and how it is named, as the tests
        /// below check.
        /// </summary>
        private Backuper CreateBackuper(Backuper.Mode mode, string folder) =>
            new Backuper(() => new Config { backupFolder = folder }, new BackupManagerSettings(),
                CostsDbConnectivityConfiguration.MysqlToolsSettings, mode, db.ConnectionString("src"), log);

        [Fact]
        public void Dump_arguments_carry_single_transaction_only_while_it_is_on()
        {
            // The default dump arguments hold " --single-transaction" with a leading space. Once
            // the option is off, it must be gone from both the dump arguments and the mysql client
            // arguments.
            var builder = MySqlCommandLineBuilder.Create(db.ConnectionString("src")).DefaultDumpConfiguration();
            Assert.Contains(" --single-transaction", builder.GetDumpArgs());

            builder.SetSingleTransaction(false);

            Assert.DoesNotContain("--single-transaction", builder.GetDumpArgs());
            Assert.DoesNotContain("--single-transaction", builder.GetSqlCmdArgs());
        }

        [Fact]
        public void Manual_backup_makes_an_archive_that_restores_into_a_fresh_database_with_the_same_rows()
        {
            // A subfolder of its own, so the check that it holds exactly one file is not upset by
            // other tests' archives.
            var folder = Path.Combine(db.Folder, "manual");

            // The arguments are: no documents, a comment, and an INN that ends up in the archive's
            // file name.
            var archive = CreateBackuper(Backuper.Mode.Manual, folder).CreateBackup(false, "перед обновлением", "7701234567", CancellationToken.None);

            Assert.Equal(folder, Path.GetDirectoryName(archive));
            // A manual archive is named costs_, then eight digits of date, six digits of time and
            // the INN given above, with the .eebackup extension.
            Assert.Matches(@"^costs_\d{8}_\d{6}_7701234567\.eebackup$", Path.GetFileName(archive));
            Assert.Equal(new[] { archive }, Directory.GetFiles(folder));
            // Exactly two zip entries: the dump and its info file. EntrySuffixes reports any .info
            // entry as ".sql.info".
            Assert.Equal(new[] { ".sql", ".sql.info" }, EntrySuffixes(archive));
            var info = BackupReader.GetInfo(archive);
            Assert.Equal("перед обновлением", info.comment);
            Assert.False(info.docsIncluded);
            // A successful backup must leave the failure flag unset.
            Assert.False(BackupStatusStorage.IsBackupFailed);

            // dst was never created by the fixture. The restore has to produce it, and the
            // account's grant already covers its name.
            new BackupDbRestorer(CostsDbConnectivityConfiguration.MysqlToolsSettings, db.ConnectionString("dst")).Restore(archive);

            Assert.Equal(new[] { "1:ООО \"Ромашка\"", "2:ИП Иванов", "3:-" }, db.Rows("dst"));
        }

        [Fact]
        public void Daily_backup_moves_old_wednesday_copies_to_weekly_and_deletes_other_old_ones()
        {
            // In Daily mode archives go to <folder>/Auto, and copies that are kept for longer go
            // to Auto/Weekly.
            var auto = Path.Combine(db.Folder, "daily", "Auto");
            var weekly = Path.Combine(auto, "Weekly");
            Directory.CreateDirectory(weekly);
            // Three months back counts as old enough to be cleaned up; the "recent" copy ten days
            // back does not.
            var old = DateTime.Now.Date.AddMonths(-3);
            // Steps back to the Wednesday on or before old. From a Saturday (6) that is (6-3+7)%7
            // = 4 days, from a Monday (1) it is (1-3+7)%7 = 5 days, and from a Wednesday it is 0.
            var oldWednesday = old.AddDays(-(((int)old.DayOfWeek - (int)DayOfWeek.Wednesday + 7) % 7));
            // A week earlier, and its weekly copy is written below with another time. The daily
            // copy of that day is therefore expected to be deleted rather than moved.
            var oldWednesdayWithWeekly = oldWednesday.AddDays(-7);
            // A daily name holds the day-of-week number (Sunday is 0), the date and the time, so
            // each old copy can be placed by its name.
            string Daily(DateTime d, string time = "010000") => $"costs_{(int)d.DayOfWeek}_{d:yyyyMMdd}_{time}.eebackup";
            var files = new Dictionary<string, DateTime>
            {
                ["wednesday"] = oldWednesday,
                ["thursday"] = oldWednesday.AddDays(1),
                ["wednesdayWithWeekly"] = oldWednesdayWithWeekly,
                ["recent"] = DateTime.Now.Date.AddDays(-10),
            };
            foreach (var f in files.Values)
            {
                File.WriteAllText(Path.Combine(auto, Daily(f)), "");
            }
            File.WriteAllText(Path.Combine(weekly, Daily(oldWednesdayWithWeekly, "020000")), "");
            // A file not named like a backup must survive the cleanup.
            File.WriteAllText(Path.Combine(auto, "readme.txt"), "");

            // Empty comment and no INN: daily names carry no INN part, as the pattern below shows.
            var created = CreateBackuper(Backuper.Mode.Daily, Path.Combine(db.Folder, "daily")).CreateBackup(false, "", null, CancellationToken.None);

            Assert.Equal(auto, Path.GetDirectoryName(created));
            // The new name starts with today's day-of-week number, matching the Daily helper's
            // layout.
            Assert.Matches($@"^costs_{(int)DateTime.Now.DayOfWeek}_\d{{8}}_\d{{6}}\.eebackup$", Path.GetFileName(created));
            // Auto keeps only the new archive, the recent copy and readme.txt. The old Thursday
            // and the older Wednesday are gone, and the old Wednesday has moved to Weekly next to
            // the copy that was there before.
            Assert.Equal(new[] { Path.GetFileName(created), Daily(files["recent"]), "readme.txt" }.OrderBy(x => x),
                Directory.GetFiles(auto).Select(Path.GetFileName).OrderBy(x => x));
            Assert.Equal(new[] { Daily(oldWednesday), Daily(oldWednesdayWithWeekly, "020000") }.OrderBy(x => x),
                Directory.GetFiles(weekly).Select(Path.GetFileName).OrderBy(x => x));
        }

        [Fact]
        public void Restore_of_an_archive_without_a_dump_fails_and_leaves_the_database_as_it_was()
        {
            // kept is created only by this test. "if not exists" and "replace into" let it run
            // again while the fixture lives without duplicate-key or already-exists errors.
            BackupDatabaseFixture.Execute($"create database if not exists `{db.Db("kept")}`");
            BackupDatabaseFixture.Execute($"create table if not exists `{db.Db("kept")}`.Kontragent (Id int primary key, Naimenovanie varchar(100))");
            BackupDatabaseFixture.Execute($"replace into `{db.Db("kept")}`.Kontragent values (5, 'остается')");
            var broken = Path.Combine(db.Folder, "broken.eebackup");
            // A valid zip holding only an info entry and no .sql dump.
            using (var zip = System.IO.Compression.ZipFile.Open(broken, System.IO.Compression.ZipArchiveMode.Create))
            {
                zip.CreateEntry("costs_20250101_000000.sql.info");
            }

            var restorer = new BackupDbRestorer(CostsDbConnectivityConfiguration.MysqlToolsSettings, db.ConnectionString("kept"));

            // Any exception type passes. What matters is the next check: the failed restore leaves
            // the existing row untouched.
            Assert.ThrowsAny<Exception>(() => restorer.Restore(broken));
            Assert.Equal(new[] { "5:остается" }, db.Rows("kept"));
        }

        [Fact]
        public void Archive_with_documents_carries_the_files_folder_and_the_restore_unpacks_it()
        {
            // the window's "archive with documents": the top files of the documents folder go into the archive,
            // and its restore unpacks them under the data folder it is given
            Directory.CreateDirectory(ApplicationsConstants.CostsPaths.FilesPath);
            // Goes into the real documents folder, not the temp folder, under a unique name. The
            // finally block removes it so other tests and runs never see it.
            var doc = Path.Combine(ApplicationsConstants.CostsPaths.FilesPath, "backup-test-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(doc, "договор № 1");
            try
            {
                // AppMenual mode with documents included, writing into a folder of its own.
                var archive = CreateBackuper(Backuper.Mode.AppMenual, Path.Combine(db.Folder, "docs")).CreateBackup(true, "", null, CancellationToken.None);
                Assert.True(BackupReader.GetInfo(archive).docsIncluded);

                var target = Directory.CreateDirectory(Path.Combine(db.Folder, "restored")).FullName;
                // The progress callback is ignored. The result is a success flag and a count of
                // files that failed.
                var (extracted, errors) = new BackupExtractor(log).ExtractEeDocuments(archive, target, _ => { });

                Assert.True(extracted);
                Assert.Equal(0, errors);
                // Documents come back under <target>/files with their own file names.
                Assert.Equal("договор № 1", File.ReadAllText(Path.Combine(target, "files", Path.GetFileName(doc))));
            }
            finally
            {
                File.Delete(doc);
            }
        }

        [Fact]
        public void Restore_stops_the_app_service_and_starts_it_again_on_the_restored_database()
        {
            // The archive is made from src before any service runs.
            var archive = CreateBackuper(Backuper.Mode.Manual, Path.Combine(db.Folder, "service")).CreateBackup(false, "", null, CancellationToken.None);
            // dst is dropped so the row count the restarted service sees can only come from this
            // restore.
            BackupDatabaseFixture.Execute($"drop database if exists `{db.Db("dst")}`");
            // the app service stands for a process that reads the database when it starts, as the server does
            var config = Path.Combine(db.Folder, "services.cfg");
            // start appends the count query's output, or its error, to seen and then launches a
            // detached sleep whose pid goes to server.pid. stop kills that pid and removes the
            // file, and status checks the pid's command line. The test reads seen and server.pid
            // from db.Folder, the config file's folder, so it expects the commands to run there.
            // The unusual "sleep 302" makes the status grep match only this process.
            File.WriteAllText(config, "[Mirivex CostsService]\n" +
                $"start = mysql -N -e 'select count(*) from `{db.Db("dst")}`.Kontragent' >>seen 2>&1; (nohup sleep 302 </dev/null >/dev/null 2>&1 & echo $! >server.pid)\n" +
                "stop = kill $(cat server.pid); rm -f server.pid\n" +
                "status = ps -o args= -p \"$(cat server.pid 2>/dev/null)\" 2>/dev/null | grep -q 'sleep 302'\n");
            // An environment variable is process-wide, which is why the class is in the "service
            // manager" collection and the finally block clears it.
            Environment.SetEnvironmentVariable("SERVICE_MANAGER_CONFIG", config);
            try
            {
                Costs.ServiceControl.WinServiceUtils.StartService("Mirivex CostsService");
                // The first process's pid, compared after the restart to prove a new process was
                // started.
                var before = File.ReadAllText(Path.Combine(db.Folder, "server.pid"));

                // what the window's restore does around the database: stop the app service, restore, start it again
                Assert.True(Costs.ServiceControl.WinServiceUtils.ServiceExists("Mirivex CostsService"));
                Costs.ServiceControl.WinServiceUtils.StopService("Mirivex CostsService");
                // A working stop removes the pid file.
                Assert.False(File.Exists(Path.Combine(db.Folder, "server.pid")));
                new BackupDbRestorer(CostsDbConnectivityConfiguration.MysqlToolsSettings, db.ConnectionString("dst")).Restore(archive);
                Costs.ServiceControl.WinServiceUtils.StartService("Mirivex CostsService");

                Assert.NotEqual(before, File.ReadAllText(Path.Combine(db.Folder, "server.pid")));
                // The first start's line in seen is an error, since dst did not exist then. The
                // last line is the restarted service's count, 3 restored rows, with no column
                // header because of -N.
                Assert.Equal("3", File.ReadAllLines(Path.Combine(db.Folder, "seen")).Last());
            }
            finally
            {
                // Stops the service even when an assert failed, so no sleep process outlives the
                // test.
                Costs.ServiceControl.WinServiceUtils.StopService("Mirivex CostsService");
                Environment.SetEnvironmentVariable("SERVICE_MANAGER_CONFIG", null);
            }
        }

        /// <summary>
        /// Path.GetExtension of "x.sql.info" gives only ".info", so .info entries are mapped to
        /// ".sql.info" by hand. The array is sorted so it can be compared whole.
        /// </summary>
        private static string[] EntrySuffixes(string archive)
        {
            using (var zip = System.IO.Compression.ZipFile.OpenRead(archive))
            {
                return zip.Entries.Select(e => e.FullName.EndsWith(".info") ? ".sql.info" : Path.GetExtension(e.FullName)).OrderBy(x => x).ToArray();
            }
        }
    }
}
