/*
 * Builds a uniquely named database from the updater's init script, opens the server's session
 * factory over it, and drops the database on dispose. RecordingLog collects only error messages.
 * The tests check the version the server accepts (779) and that the smart updater refuses a
 * database one step behind. The fixture is shared across a class, so the test that lowers the
 * version restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using Costs.NH;
using DBUpdater;
using Mirivex.Clr;
using MySqlConnector;
using NHibernate;
using Xunit;

namespace Costs.Tests.Server
{
    /// <summary>
    /// A database prepared the way the DB updater's createdb does it: the updater's init script
    /// (Updates.Resources.costs.sql) with the database name put in, run on the local MariaDB (root
    /// over the unix socket); the session factory is the server's own (UnitOfWorkFactoryBuilder)
    /// pointed at that database.
    /// </summary>
    public sealed class InitScriptDatabaseFixture : IDisposable
    {
        public const string Socket = "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User Id=root;";
        /// <summary>
        /// The random 8-character suffix gives each fixture instance its own database.
        /// </summary>
        public readonly string Database = "costs_srv_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly ISessionFactory SessionFactory;
        public readonly RecordingLog Log = new RecordingLog();

        public InitScriptDatabaseFixture()
        {
            // The script runs on a connection with no database selected; GetInitScript receives
            // the name to put into it.
            Execute(Socket, CostsScriptReader.GetInitScript(Database));
            var builder = Costs.Server.UnitOfWorkFactoryBuilder.CreateConfigurationBuilder(Log);
            // Socket ends with ";", so appending "Database=…" yields a valid connection string.
            builder.ConnectionString = Socket + "Database=" + Database;
            SessionFactory = builder.Build().BuildSessionFactory();
        }

        public void Execute(string connectionString, string sql)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                using (var command = new MySqlCommand(sql, connection))
                    command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            // The session factory is closed before its database is dropped.
            SessionFactory?.Dispose();
            Execute(Socket, "drop database if exists `" + Database + "`");
        }
    }

    public sealed class RecordingLog : ILog
    {
        public readonly List<string> Errors = new List<string>();
        public void Debug(string message, params object[] args) { }
        public void Info(string message, params object[] args) { }
        /// <summary>
        /// The message is formatted only when arguments are given, so text containing braces and no
        /// arguments is stored unchanged.
        /// </summary>
        public void Error(string message, params object[] args) => Errors.Add(args.Length == 0 ? message : string.Format(message, args));
        public ILog WithProperty(string name, string value) => this;
    }

    public class ServerDatabaseTests : IClassFixture<InitScriptDatabaseFixture>
    {
        private readonly InitScriptDatabaseFixture db;

        public ServerDatabaseTests(InitScriptDatabaseFixture db) => this.db = db;

        [Fact]
        public void Fresh_database_is_at_the_version_the_server_checks_and_the_updater_leaves_it_there()
        {
            // The second argument, 779, is the version demanded; message serves as the assertion's
            // failure text.
            Assert.True(DBVersion.IsDBVersionCorrect(out var message, 779, db.SessionFactory, db.Log, out var found), message);
            Assert.Equal(779, found);

            var scripts = new CostsScriptReader((sql, v) => new Costs.DbUpdater.CostsScriptUpdateItem(db.Log, sql, v), db.Log).GetScripts();
            // The database is already at 779, so an update with 779 as its target must change
            // nothing.
            new CostsSmartUpdater(db.Log).RunSmartUpdate(db.SessionFactory, scripts, 779);
            Assert.Equal(779, DBVersion.GetVersion(db.SessionFactory));
        }

        [Fact]
        public void Older_database_with_no_step_to_the_server_version_is_refused()
        {
            // The version is lowered by plain SQL, bypassing the updater, to mimic an older
            // database.
            db.Execute(InitScriptDatabaseFixture.Socket + "Database=" + db.Database, "update dbversion set Version = 778");
            try
            {
                Assert.False(DBVersion.IsDBVersionCorrect(out _, 779, db.SessionFactory, db.Log, out var found));
                Assert.Equal(778, found);
                var scripts = new CostsScriptReader((sql, v) => new Costs.DbUpdater.CostsScriptUpdateItem(db.Log, sql, v), db.Log).GetScripts();
                // The updater must fail with a plain Exception carrying exactly this message, not
                // a more specific type.
                var error = Assert.Throws<Exception>(() => new CostsSmartUpdater(db.Log).RunSmartUpdate(db.SessionFactory, scripts, 779));
                Assert.Equal("Не та версия", error.Message);
            }
            finally
            {
                // Restores 779 even if an assertion failed, since other tests in the class share
                // this database.
                db.Execute(InitScriptDatabaseFixture.Socket + "Database=" + db.Database, "update dbversion set Version = 779");
            }
        }
    }
}
