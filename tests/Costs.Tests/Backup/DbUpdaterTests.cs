/*
 * Tests the database updater against a live MySQL server reached through its Unix socket. The
 * first test has UpdateTools.InitDatabase write a creation script to a temporary file, runs that
 * script and checks the version row and an empty table. The second test builds a tiny schema
 * stamped 764 by hand, runs CostsSmartUpdater to 765 and checks both the moved data and the new
 * stamp. Each test works in a database of its own with a random name and drops it in a finally
 * block, so a failed assertion leaves no schema behind.
 */
using System;
using System.IO;
using Costs.DbUpdater;
using Costs.Server;
using DBUpdater;
using Mirivex.Clr;
using MySqlConnector;
using Updates;
using Xunit;

namespace Costs.Tests.Backup
{
    public class DbUpdaterTests
    {
        /// <summary>
        /// There is no Database key, so commands here name their database explicitly. The updater
        /// test appends "Database=" + name after the trailing semicolon.
        /// </summary>
        private const string Socket = "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User Id=root;";

        [Fact]
        public void Createdb_writes_a_script_that_creates_the_schema_under_the_given_name_at_the_servers_version()
        {
            // Eight hex digits of a fresh GUID keep concurrent runs, or databases left by an
            // aborted run, from sharing a name.
            var db = "costs_upd_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var file = Path.Combine(Path.GetTempPath(), db + ".sql");
            try
            {
                // The script is only written here. It is run below over a connection with no
                // default database, so it must create and address the named schema itself.
                UpdateTools.InitDatabase(db, file, new DummyLogger());

                using (var connection = new MySqlConnection(Socket))
                {
                    connection.Open();
                    // The whole script goes to one ExecuteNonQuery, so every statement in it runs
                    // as a single batch.
                    new MySqlCommand(File.ReadAllText(file), connection).ExecuteNonQuery();
                    // The stamped version must be the server's current one, the same 779 the
                    // second test later fails to reach from 765.
                    Assert.Equal(779, Convert.ToInt32(new MySqlCommand($"select Version from `{db}`.dbversion", connection).ExecuteScalar()));
                    // count(*) on a missing table would throw, so this checks that UploadTask was
                    // created and holds no rows.
                    Assert.Equal(0L, Convert.ToInt64(new MySqlCommand($"select count(*) from `{db}`.UploadTask", connection).ExecuteScalar()));
                }
            }
            finally
            {
                // Cleanup runs even when InitDatabase or an assertion throws. "drop database if
                // exists" also copes with a script that never created the schema.
                using (var connection = new MySqlConnection(Socket))
                {
                    connection.Open();
                    new MySqlCommand($"drop database if exists `{db}`", connection).ExecuteNonQuery();
                }
                // File.Delete does not throw when the script file was never written.
                File.Delete(file);
            }
        }

        [Fact]
        public void Updatedb_runs_the_code_update_for_the_next_version_and_stamps_it()
        {
            // a database at 764 with the tables update 765 reads: a plan item's refined code goes to the contract item
            var db = "costs_upd_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The database is created outside the try, so if creation fails there is nothing for
            // the finally to drop.
            Execute($"create database `{db}`");
            try
            {
                // Only the columns update 765 reads exist. zakupka links plan 10 to contract 20.
                // SID 555 is on both the plan's and the contract's specification, while contract
                // item 8 has SID 556 with no plan counterpart.
                Execute($@"use `{db}`;
                    create table dbversion (Version int not null primary key); insert into dbversion values (764);
                    create table zakupka (Id int primary key, PlanirovanieZakupkiId int, KontraktId int);
                    create table specifikaciyazakupki (Id int primary key, PlanirovanieZakupkiId int, SID bigint, UtochnenieOKPD2 varchar(50));
                    create table specifikaciyakontrakta (Id int primary key, KontraktId int, PurchaseObjectSid bigint, UtochnenieOKPD2 varchar(50));
                    insert into zakupka values (1, 10, 20);
                    insert into specifikaciyazakupki values (1, 10, 555, '26.20.11.110-00000001');
                    insert into specifikaciyakontrakta values (7, 20, 555, null), (8, 20, 556, null);");
                var log = new DummyLogger();
                // The session factory comes from the application's own configuration, with only
                // the connection string redirected to the test database.
                var builder = UnitOfWorkFactoryBuilder.CreateConfigurationBuilder(log);
                builder.ConnectionString = Socket + "Database=" + db;
                var sessionFactory = builder.Build().BuildSessionFactory();
                // These are the scripts the updater chooses from; each one becomes a
                // CostsScriptUpdateItem carrying its SQL and version.
                var scripts = new CostsScriptReader((sql, v) => new CostsScriptUpdateItem(log, sql, v), log).GetScripts();

                // The target 765 is one step above the stamped 764, so exactly the update for 765
                // has to run.
                new CostsSmartUpdater(log).RunSmartUpdate(sessionFactory, scripts, 765);

                // Scalar returns text, so the version is compared as a string.
                Assert.Equal("765", Scalar($"select Version from `{db}`.dbversion"));
                // Item 7 shares SID 555 with the plan item, so it receives the plan item's refined
                // code.
                Assert.Equal("26.20.11.110-00000001", Scalar($"select UtochnenieOKPD2 from `{db}`.specifikaciyakontrakta where Id = 7"));
                // Item 8 (SID 556) matches no plan item and must stay null, which ifnull reads
                // back as an empty string.
                Assert.Equal("", Scalar($"select ifnull(UtochnenieOKPD2, '') from `{db}`.specifikaciyakontrakta where Id = 8"));
                // no step leads past 765 to the server's version: the updater stops with an error instead of stamping it
                Assert.Throws<Exception>(() => new CostsSmartUpdater(log).RunSmartUpdate(sessionFactory, scripts, 779));
                // The failed run must leave the stamp where the successful one put it.
                Assert.Equal("765", Scalar($"select Version from `{db}`.dbversion"));
            }
            finally
            {
                Execute($"drop database if exists `{db}`");
            }
        }

        /// <summary>
        /// Each helper call opens a connection of its own and shares no state with the updater's
        /// sessions.
        /// </summary>
        private static void Execute(string sql)
        {
            using (var connection = new MySqlConnection(Socket))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        private static string Scalar(string sql)
        {
            using (var connection = new MySqlConnection(Socket))
            {
                connection.Open();
                // Convert.ToString turns a DBNull result into an empty string.
                return Convert.ToString(new MySqlCommand(sql, connection).ExecuteScalar());
            }
        }
    }
}
