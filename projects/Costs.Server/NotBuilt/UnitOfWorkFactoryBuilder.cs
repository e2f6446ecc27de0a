/*
 * Builds a MySQL NHibernate session factory and returns it wrapped in a unit-of-work factory.
 * Settings go on a Configuration, which a ConfigurationBuilder wraps. Its connection string is
 * passed to CostsDbConnectivityConfiguration.Init and replaced by that class's result. Mappings
 * are then configured, and the built factory goes to DBVersion.ValidateDB before wrapping.
 */
using System.Globalization;
using Costs.DbConnectivity;
using NHibernate;
using NHibernate.Cfg;
using Costs.NH;
using Mirivex.Domain;
using Mirivex.NHibernate;
using Mirivex.Clr;

namespace Costs.Server
{
	public static class UnitOfWorkFactoryBuilder
	{
		public static IUnitOfWorkFactory Build(ILog logger)
		{
			var init = new Configuration();
			init.SetProperty("hbm2ddl.keywords", "auto-quote");
			init.SetProperty("connection.driver_class", "NHibernate.Driver.MySqlDataDriver");
			init.SetProperty("dialect", "Mirivex.NHibernate.FixedMySQLDialect, Mirivex.NHibernate");
			init.SetProperty("sql_exception_converter", "Mirivex.NHibernate.MySQLExceptionConverter, Mirivex.NHibernate");
			// The command timeout is in seconds; invariant formatting keeps "600" independent of
			// the server's culture.
			init.SetProperty("command_timeout", (600).ToString(CultureInfo.InvariantCulture));
			init.SetProperty("cache.provider_class", "NHibernate.Caches.RtMemoryCache.RtMemoryCacheProvider, NHibernate.Caches.RtMemoryCache");
			init.SetProperty("cache.default_expiration", "120"); //Секунд
			// With sliding expiration, each cache access restarts the 120-second window.
			init.SetProperty("cache.use_sliding_expiration", "true");
			init.SetProperty("connection.connection_string", "Database=costs; Data Source=localhost; User Id=root; Password=<password>; Port = 3309; MinimumPoolSize = 1");

			var builder = new ConfigurationBuilder(init);
			CostsDbConnectivityConfiguration.Init(builder.ConnectionString, logger);
			// Init must run first, since this line reads the connection string it sets.
			builder.ConnectionString = CostsDbConnectivityConfiguration.ConnectionString;
			// A false result is only logged, and the build goes on.
			if (!builder.ConfigureMapping())
			{
				logger.Info("No Mapping configured");
			}
			ISessionFactory sessions = builder.Build().BuildSessionFactory();
			DBVersion.ValidateDB(726, sessions, logger);
			return new NHUnitOfWorkFactory(sessions);
		}
	}
}
