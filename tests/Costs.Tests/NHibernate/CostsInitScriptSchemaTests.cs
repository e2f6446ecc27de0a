/*
 * Creates a real MySQL database from the program's init script and checks that the NHibernate maps
 * fit it. It runs schema validation, then two round trips that save and reload: a procurement with
 * its customer, price request and planning, and a security user with customers.
 * InitScriptNHFixture makes one randomly named database per test class, builds the unit-of-work
 * factory over it, and drops the database on dispose. Each round trip writes in one unit of work
 * and transaction and reads in a new unit of work, so the loaded values come from the database
 * rather than from the first session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Security;
using Costs.Domain.Закупки;
using Costs.Infrastructure.Repositories.Security;
using Costs.Server.Security;
using DBUpdater;
using Mirivex.Clr;
using Mirivex.NHibernate;
using MySqlConnector;
using NHibernate.Tool.hbm2ddl;
using Xunit;

namespace Costs.Tests.NHibernate
{
    /// <summary>
    /// A database made the way the DB updater's createdb makes it (the init script costs.sql with the
    /// name put in), and the session factory over every Costs.NH map on it.
    /// </summary>
    public sealed class InitScriptNHFixture : IDisposable
    {
        /// <summary>
        /// An eight-hex-digit slice of a GUID keeps databases of separate runs apart. The name
        /// holds only letters, digits and underscores, so it can go straight into the drop
        /// statement.
        /// </summary>
        public readonly string Database = "costs_nh_init_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly Costs.NH.NHUnitOfWorkFactory Factory;

        public InitScriptNHFixture()
        {
            // The script has to run before the factory is built, because the factory is configured
            // against the database that the script creates.
            Execute(CostsScriptReader.GetInitScript(Database));
            Factory = new Costs.NH.NHUnitOfWorkFactory(CostsNHDatabaseFixture.Build(Database), new DummyLogger());
        }

        /// <summary>
        /// Opens a new connection for every call and sends the whole SQL text as one command, so a
        /// script of several statements goes in a single round trip.
        /// </summary>
        private static void Execute(string sql)
        {
            using (var connection = new MySqlConnection(NHDatabaseFixture.Socket))
            {
                connection.Open();
                using (var command = new MySqlCommand(sql, connection))
                    command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Backticks quote the name. "if exists" stops dispose from failing when the database was
        /// never created.
        /// </summary>
        public void Dispose() => Execute("drop database if exists `" + Database + "`");
    }

    public class CostsInitScriptSchemaTests : IClassFixture<InitScriptNHFixture>
    {
        private readonly InitScriptNHFixture db;

        public CostsInitScriptSchemaTests(InitScriptNHFixture db) => this.db = db;

        [Fact]
        public void InitScript_HoldsEveryMappedTableAndColumn()
        {
            // the validator looks tables up in this database only (other databases on the server hold tables of the same names)
            var configuration = CostsNHDatabaseFixture.Build(db.Database);
            configuration.SetProperty("default_schema", db.Database);
            // Record.Exception returns null when validation passes. Otherwise the validation
            // errors are taken from the exception.
            var error = Record.Exception(() => new SchemaValidator(configuration).Validate()) as global::NHibernate.SchemaValidationException;
            // a string mapped without a length holds JSON, lists or XML where the script gives it long text (.ci/gencostssql)
            var errors = error?.ValidationErrors.Where(e => !e.EndsWith("Found: longtext, Expected VARCHAR(255)")).ToList();
            // The remaining errors joined by newlines become the failure message, so every
            // mismatch shows at once.
            Assert.True(errors == null || errors.Count == 0, errors == null ? null : string.Join("\n", errors));
        }

        [Fact]
        public void Закупка_WithItsChildren_RoundTrips()
        {
            var заказчик = new Заказчик { Наименование = "ГБУЗ Городская больница № 3", ИНН = "7701234567", ЕстьСчета80и90 = true };
            var спецификация = new СпецификацияЗакупки { Описание = "Перчатки смотровые", ЦенаЗаЕдиницу = 12.5m };
            // The procurement takes its customer and a planning that holds its one specification.
            // The price request is set through the initializer.
            var закупка = new Закупка(null, заказчик, new ПланированиеЗакупки(new DateTime(2024, 3, 1), спецификация))
            {
                ЗапросЦен = new ЗапросЦен { НаименованиеОбъектаЗакупки = "Перчатки", RegistryNum = "0373100000124000001" },
            };
            using (var uow = db.Factory.Create())
            using (var tx = uow.BeginTransaction())
            {
                // The customer and the procurement that refers to it are added in one transaction,
                // and the customer comes first.
                new SimpleNHRepository<Заказчик>().Add(uow, заказчик);
                new SimpleNHRepository<Закупка>().Add(uow, закупка);
                tx.Commit();
            }

            using (var uow = db.Factory.Create())
            {
                // A new unit of work is used, so the customer, price request and planning must all
                // be loaded through the maps.
                var loaded = new SimpleNHRepository<Закупка>().Get(uow, закупка.Id);
                Assert.Equal("ГБУЗ Городская больница № 3", loaded.Заказчик.Наименование);
                Assert.True(loaded.Заказчик.ЕстьСчета80и90);
                Assert.Equal("0373100000124000001", loaded.ЗапросЦен.RegistryNum);
                var планирование = loaded.ExplicitSpecifiedПланированиеЗакупки;
                Assert.Equal(new DateTime(2024, 3, 1), планирование.ДатаПубликации);
                Assert.Equal("Перчатки смотровые", планирование.Спецификации.Single().Описание);
            }
        }

        [Fact]
        public void SecurityUser_IsFoundByLoginWithItsCustomers()
        {
            var hasher = new PasswordHashProvider();
            var заказчик = new Заказчик { Наименование = "МБОУ Школа № 17" };
            // Only a hash of the password is stored, so the reload checks it with IsPasswordValid
            // instead of comparing text.
            var user = new SecurityUser { Login = "zakupki", Sid = "S-1-5-21-17", IsЗакупкаEditor = true, PasswordHash = hasher.GetHash("Пароль-1"), Заказчики = new List<Заказчик> { заказчик } };
            var repository = new SecurityUserRepository();
            using (var uow = db.Factory.Create())
            using (var tx = uow.BeginTransaction())
            {
                // The new database holds no administrator. This is checked before any user is
                // added.
                Assert.True(repository.NoAdmins(uow));
                new SimpleNHRepository<Заказчик>().Add(uow, заказчик);
                repository.Add(uow, user);
                tx.Commit();
            }

            using (var uow = db.Factory.Create())
            {
                var loaded = repository.GetByName(uow, "zakupki");
                Assert.Equal("S-1-5-21-17", loaded.Sid);
                Assert.True(loaded.IsЗакупкаEditor);
                Assert.True(hasher.IsPasswordValid("Пароль-1", loaded.PasswordHash));
                Assert.False(loaded.IsAdministrator);
                Assert.Equal("МБОУ Школа № 17", loaded.Заказчики.Single().Наименование);
                // An unknown login gives null rather than an exception.
                Assert.Null(repository.GetByName(uow, "nobody"));
            }
        }
    }
}
