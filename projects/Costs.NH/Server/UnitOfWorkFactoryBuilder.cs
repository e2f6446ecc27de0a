/*
 * Builds the NHibernate configuration for the MySQL database and wraps it in a unit-of-work
 * factory. Build calls BuildNHConfiguration, which calls CreateConfigurationBuilder. That method
 * sets the driver, dialect, exception converter, timeout and second-level cache properties, then
 * the connection string and the mappings.
 */
using System.Globalization;
using Costs.DbConnectivity;
using NHibernate;
using NHibernate.Cfg;
using Mirivex.Clr;
using Mirivex.NHibernate;

namespace Costs.Server
{
    /// <summary>Фабрика фабрик юнить оф ворк</summary>
    public static class UnitOfWorkFactoryBuilder
    {
        public static Mirivex.Domain.IUnitOfWorkFactory Build(ILog logger)
        {
            return new NH.NHUnitOfWorkFactory(BuildNHConfiguration(logger), logger);
        }

        public static Configuration BuildNHConfiguration(ILog logger)
        {
            return CreateConfigurationBuilder(logger).Build();
        }

        public static ConfigurationBuilder CreateConfigurationBuilder(ILog logger)
        {
            Configuration configuration = new Configuration();

            // Reserved words used as identifiers are quoted automatically in generated SQL.
            configuration.SetProperty("hbm2ddl.keywords", "auto-quote");
            configuration.SetProperty("connection.driver_class", "NHibernate.Driver.MySqlConnector.MySqlConnectorDriver, NHibernate.Driver.MySqlConnector");
            configuration.SetProperty("dialect", "Mirivex.NHibernate.FixedMySQLDialect, Mirivex.NHibernate");
            // Disables the check of named queries when the session factory is built.
            configuration.SetProperty("query.startup_check", "false");
            configuration.SetProperty("sql_exception_converter", "Mirivex.NHibernate.MySQLExceptionConverter, Mirivex.NHibernate");
            // Allows commands up to 600 seconds. Invariant culture keeps the number free of locale
            // formatting.
            configuration.SetProperty("command_timeout", 600.ToString(CultureInfo.InvariantCulture));

            // кэширование
            configuration.SetProperty("cache.provider_class", "NHibernate.Caches.RtMemoryCache.RtMemoryCacheProvider, NHibernate.Caches.RtMemoryCache");
            // Cached entries expire after 120 idle seconds. Sliding expiration restarts the timer
            // on every access.
            configuration.SetProperty("cache.default_expiration", "120");
            configuration.SetProperty("cache.use_sliding_expiration", "true");

            configuration.SetProperty("connection.connection_string", "Database=costs; Data Source=localhost; User Id=root; Password=<password>; Port = 3309; MinimumPoolSize = 1; GuidFormat = LittleEndianBinary16");

            var builder = new ConfigurationBuilder(configuration);

            // The builder's connection string is handed to CostsDbConnectivityConfiguration.Init.
            // It is then replaced by the value that class exposes, so the string set above serves
            // only as input.
            CostsDbConnectivityConfiguration.Init(builder.ConnectionString, logger);
            builder.ConnectionString = CostsDbConnectivityConfiguration.ConnectionString;
            // A false result is only logged. The builder is still returned and used.
            if (!builder.ConfigureMapping())
            {
                logger.Info("No Mapping configured");
            }

            return builder;
        }
    }
}
