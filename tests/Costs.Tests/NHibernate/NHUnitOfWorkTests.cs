/*
 * Runs the generic NHibernate unit of work and repository against a real MariaDB database built
 * from one fluent-mapped test entity. The fixture creates the database over the unix socket, lets
 * SchemaUpdate create the table, and builds the session factory that every test shares. Scalar
 * reads through a raw connection to see what actually reached the table. The tests cover a
 * save–load–delete round trip, rollback, conversion of a unique-key violation, and
 * optimistic-locking failure when a stale copy is committed.
 */
using System;
using FluentNHibernate.Mapping;
using Mirivex.Domain;
using Mirivex.NHibernate;
using MySqlConnector;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Exceptions;
using NHibernate.Tool.hbm2ddl;
using Xunit;

namespace Costs.Tests.NHibernate
{
    /// <summary>
    /// Inherits from the versioned base, which the stale-copy test depends on for its version
    /// check.
    /// </summary>
    public class ТестоваяЗапись : VersionedEntityImpl
    {
        public virtual string Наименование { get; set; }
        public virtual int Количество { get; set; }
    }

    public class ТестоваяЗаписьMap : VersionedClassMap<ТестоваяЗапись>
    {
        public ТестоваяЗаписьMap()
        {
            // The unique constraint on the name is what the duplicate-value test triggers.
            Map(x => x.Наименование).Unique();
            Map(x => x.Количество);
        }
    }

    /// <summary>
    /// A database of its own on the local MariaDB (root over the unix socket), with the schema made
    /// from the mapping through 023's configuration builder and conventions.
    /// </summary>
    public sealed class NHDatabaseFixture : IDisposable
    {
        /// <summary>
        /// Connects as root over the local unix socket without naming a database. The trailing
        /// semicolon lets callers append "Database=".
        /// </summary>
        public const string Socket = "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User Id=root;";
        /// <summary>
        /// The random suffix keeps each fixture instance in a database of its own.
        /// </summary>
        public readonly string Database = "costs_nh_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly ISessionFactory SessionFactory;

        public NHDatabaseFixture()
        {
            Execute("create database `" + Database + "` character set utf8mb4");
            var configuration = new Configuration();
            configuration.SetProperty("hbm2ddl.keywords", "auto-quote");
            configuration.SetProperty("connection.driver_class", "NHibernate.Driver.MySqlConnector.MySqlConnectorDriver, NHibernate.Driver.MySqlConnector");
            configuration.SetProperty("dialect", "Mirivex.NHibernate.FixedMySQLDialect, Mirivex.NHibernate");
            configuration.SetProperty("sql_exception_converter", "Mirivex.NHibernate.MySQLExceptionConverter, Mirivex.NHibernate");
            configuration.SetProperty("cache.provider_class", "NHibernate.Cache.HashtableCacheProvider, NHibernate");
            var builder = new ConfigurationBuilder(configuration);
            builder.ConnectionString = Socket + "Database=" + Database;
            // Only this one map is added, so the schema holds just the test entity's table.
            builder.ExtendFluent(f => f.Mappings(m => m.FluentMappings.Add<ТестоваяЗаписьMap>()));
            var nhConfiguration = builder.Build();
            // SchemaUpdate.Execute(false, true) prints no script and applies the changes to the
            // empty database.
            new SchemaUpdate(nhConfiguration).Execute(false, true);
            SessionFactory = nhConfiguration.BuildSessionFactory();
        }

        /// <summary>
        /// Bypasses NHibernate so a test can check the stored row by its physical table and column
        /// names.
        /// </summary>
        public object Scalar(string sql)
        {
            using (var connection = new MySqlConnection(Socket + "Database=" + Database))
            {
                connection.Open();
                using (var command = new MySqlCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        private static void Execute(string sql)
        {
            using (var connection = new MySqlConnection(Socket))
            {
                connection.Open();
                using (var command = new MySqlCommand(sql, connection))
                    command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            // The session factory is disposed before the database is dropped. The null check
            // covers a constructor that failed before building it.
            SessionFactory?.Dispose();
            Execute("drop database if exists `" + Database + "`");
        }
    }

    public class NHUnitOfWorkTests : IClassFixture<NHDatabaseFixture>
    {
        private readonly NHDatabaseFixture db;
        private readonly IUnitOfWorkFactory factory;
        private readonly IRepository<ТестоваяЗапись> repository = new SimpleNHRepository<ТестоваяЗапись>();

        public NHUnitOfWorkTests(NHDatabaseFixture db)
        {
            this.db = db;
            // Wraps the fixture's native session factory directly, unlike the Costs-specific
            // factory built from a Configuration elsewhere.
            factory = new NHUnitOfWorkFactory(db.SessionFactory);
        }

        [Fact]
        public void SaveGetDelete_RoundTrip()
        {
            int id;
            using (var uow = factory.Create())
            using (var tx = uow.BeginTransaction())
            {
                var entity = new ТестоваяЗапись { Наименование = "Бумага офисная", Количество = 12 };
                repository.Add(uow, entity);
                tx.Commit();
                // The id is read after the save and commit, once the entity has been given one.
                id = entity.Id;
            }
            // the row sits in the table and columns that the translit conventions name
            Assert.Equal(12, Convert.ToInt32(db.Scalar("select Kolichestvo from TestovayaZapis where Naimenovanie = 'Бумага офисная'")));

            using (var uow = factory.Create())
            using (var tx = uow.BeginTransaction())
            {
                var loaded = repository.Get(uow, id);
                Assert.Equal("Бумага офисная", loaded.Наименование);
                Assert.Equal(12, loaded.Количество);
                // The filtered query must find exactly one row. A second one would mean a leftover
                // from an earlier run in the same database.
                Assert.Single(repository.GetAll(uow, x => x.Наименование == "Бумага офисная"));
                repository.Delete(uow, loaded);
                tx.Commit();
            }

            // A fresh unit of work, so the null comes from the database and not from the deleting
            // session.
            using (var uow = factory.Create())
                Assert.Null(repository.Get(uow, id));
        }

        [Fact]
        public void Rollback_LeavesNothingStored()
        {
            using (var uow = factory.Create())
            using (var tx = uow.BeginTransaction())
            {
                repository.Add(uow, new ТестоваяЗапись { Наименование = "Откат", Количество = 1 });
                // Rolled back before commit, so the query in the next unit of work must find no
                // row with this name.
                tx.Rollback();
            }

            using (var uow = factory.Create())
                Assert.Null(repository.Get(uow, x => x.Наименование == "Откат"));
        }

        [Fact]
        public void DuplicateUniqueValue_BecomesConstraintViolation()
        {
            using (var uow = factory.Create())
            using (var tx = uow.BeginTransaction())
            {
                repository.Add(uow, new ТестоваяЗапись { Наименование = "Дубль", Количество = 1 });
                var duplicate = new ТестоваяЗапись { Наименование = "Дубль", Количество = 2 };
                // The second row with the same name breaks the unique key. The test expects the
                // Mirivex exception, with NHibernate's ConstraintViolationException inside it, as
                // produced under the configured exception converter.
                var e = Assert.Throws<ConstraintViolationUnitOfWorkException>(() => uow.SaveOrUpdateDetached(duplicate));
                Assert.IsType<ConstraintViolationException>(e.InnerException);
                // Rolling back also removes the first "Дубль" row, so the test can run again on
                // the same database.
                tx.Rollback();
            }
        }
    
        [Fact]
        public void StaleCopy_FailsOnCommit()
        {
            var entity = new ТестоваяЗапись { Наименование = "Версия", Количество = 1 };
            using (var uow = factory.Create())
            using (var tx = uow.BeginTransaction())
            {
                repository.Add(uow, entity);
                tx.Commit();
            }

            // Two units of work are open at once. The first loads the row before the second
            // changes and commits it, so the first holds an outdated version.
            using (var first = factory.Create())
            using (var second = factory.Create())
            {
                var stale = repository.Get(first, entity.Id);
                using (var tx = second.BeginTransaction())
                {
                    repository.Get(second, entity.Id).Количество = 2;
                    tx.Commit();
                }

                using (var tx = first.BeginTransaction())
                {
                    stale.Количество = 3;
                    // Committing the first unit of work flushes a change based on the old version.
                    // The test expects this to surface as the unit-of-work stale-state exception.
                    Assert.Throws<StaleStateUnitOfWorkException>(() => tx.Commit());
                }
            }
        }
    }
}
