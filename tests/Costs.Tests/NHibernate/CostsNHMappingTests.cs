/*
 * Creates a throwaway database whose schema NHibernate exports from the Costs.NH mappings. It then
 * checks the DB version check, a round trip through the Costs unit-of-work factory, and how an
 * absent database is reported. Build is static and also used by the init-script fixture. It sets
 * the dialect, driver, exception converter and cache, then lets ConfigurationBuilder load the
 * mappings. Execute has a public form bound to the fixture's database and a private one that takes
 * any connection string, which the constructor and Dispose use at server level.
 */
using System;
using Costs.Domain.Справочники;
using Costs.NH;
using Mirivex.Clr;
using Mirivex.NHibernate;
using MySqlConnector;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;
using Xunit;

namespace Costs.Tests.NHibernate
{
    /// <summary>
    /// A database of its own with the schema that NHibernate makes from the Costs.NH mappings,
    /// loaded by assembly name the way the server's configuration builder does.
    /// </summary>
    public sealed class CostsNHDatabaseFixture : IDisposable
    {
        public readonly string Database = "costs_nh_map_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly Configuration Configuration;

        public CostsNHDatabaseFixture()
        {
            // Runs at server level because the database does not exist yet. utf8mb4 lets Cyrillic
            // text be stored.
            Execute(NHDatabaseFixture.Socket, "create database `" + Database + "` character set utf8mb4");
            Configuration = Build(Database);
            // SchemaExport.Create(false, true) writes no script to the console and runs the DDL
            // against the new database.
            new SchemaExport(Configuration).Create(false, true);
        }

        public static Configuration Build(string database)
        {
            var configuration = new Configuration();
            // auto-quote makes generated DDL quote identifiers that clash with SQL keywords.
            configuration.SetProperty("hbm2ddl.keywords", "auto-quote");
            configuration.SetProperty("connection.driver_class", "NHibernate.Driver.MySqlConnector.MySqlConnectorDriver, NHibernate.Driver.MySqlConnector");
            configuration.SetProperty("dialect", "Mirivex.NHibernate.FixedMySQLDialect, Mirivex.NHibernate");
            configuration.SetProperty("sql_exception_converter", "Mirivex.NHibernate.MySQLExceptionConverter, Mirivex.NHibernate");
            configuration.SetProperty("cache.provider_class", "NHibernate.Cache.HashtableCacheProvider, NHibernate");
            var builder = new ConfigurationBuilder(configuration);
            // Socket ends with a semicolon, so appending "Database=" plus the name yields a valid
            // connection string.
            builder.ConnectionString = NHDatabaseFixture.Socket + "Database=" + database;
            // ConfigureMapping reports success as a bool. Asserting it makes a mapping assembly
            // that fails to load stop the test here, not later with a missing-class error.
            Assert.True(builder.ConfigureMapping());
            return builder.Build();
        }

        public void Execute(string sql, params (string, object)[] parameters) =>
            Execute(NHDatabaseFixture.Socket + "Database=" + Database, sql, parameters);

        private static void Execute(string connectionString, string sql, params (string, object)[] parameters)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                using (var command = new MySqlCommand(sql, connection))
                {
                    // Parameters are added by name, for example ("@v", 779) fills @v in the SQL
                    // text.
                    foreach (var (name, value) in parameters)
                        command.Parameters.AddWithValue(name, value);
                    command.ExecuteNonQuery();
                }
            }
        }

        public void Dispose() => Execute(NHDatabaseFixture.Socket, "drop database if exists `" + Database + "`");
    }

    public class CostsNHMappingTests : IClassFixture<CostsNHDatabaseFixture>
    {
        private readonly CostsNHDatabaseFixture db;

        public CostsNHMappingTests(CostsNHDatabaseFixture db) => this.db = db;

        [Fact]
        public void DbVersion_MatchesOnlyTheExpectedVersion()
        {
            // Leaves exactly one row with version 779, so the check below has a single known value
            // to find.
            db.Execute("delete from dbversion; insert into dbversion (Version) values (@v)", ("@v", 779));
            var sessionFactory = new Costs.NH.NHUnitOfWorkFactory(db.Configuration, new DummyLogger()).GetNativeSessionFactory();

            Assert.True(DBVersion.IsDBVersionCorrect(out _, 779, sessionFactory, new DummyLogger(), out var found));
            Assert.Equal(779, found);
            // Asking for 780 fails, yet the version found is still reported as 779. The message is
            // expected to name the stored value.
            Assert.False(DBVersion.IsDBVersionCorrect(out var message, 780, sessionFactory, new DummyLogger(), out found));
            Assert.Equal(779, found);
            Assert.Contains("779", message);
        }

        [Fact]
        public void MappedEntity_RoundTripsThroughTheCostsFactory()
        {
            var factory = new Costs.NH.NHUnitOfWorkFactory(db.Configuration, new DummyLogger());
            var repository = new SimpleNHRepository<ОтветственноеЛицо>();
            var person = new ОтветственноеЛицо { Фамилия = "Петрова", Имя = "Анна", Должность = "Контрактный управляющий" };
            using (var uow = factory.Create())
            using (var tx = uow.BeginTransaction())
            {
                repository.Add(uow, person);
                tx.Commit();
            }

            using (var uow = factory.Create())
            {
                var loaded = repository.Get(uow, person.Id);
                Assert.Equal("Петрова Анна", loaded.ФИО().Trim());
                Assert.Equal("Контрактный управляющий", loaded.Должность);
                // The test expects a version of 1 on a row that was inserted once and never
                // updated.
                Assert.Equal(1, loaded.Version);
            }
        }

        [Fact]
        public void MissingDatabase_IsReportedAsConnectionFailure()
        {
            // Points at a database name that was never created. The test expects the failure when
            // a unit of work is created, not when the factory is built.
            var configuration = CostsNHDatabaseFixture.Build(db.Database + "_absent");
            var factory = new Costs.NH.NHUnitOfWorkFactory(configuration, new DummyLogger());
            Assert.Throws<DBConnectionFailureException>(() => factory.Create());
        }
    }
}
