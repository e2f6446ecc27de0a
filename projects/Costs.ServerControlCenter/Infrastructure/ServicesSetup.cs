/*
 * Registers the services the control center resolves: HTTP clients for the local server, direct
 * database and config access, Windows service control, logging and the options they depend on. The
 * server port comes from the AppPort app setting, and the database options are created only when
 * first requested.
 */
using Costs.ClientApi.Core.ServerInteraction.Services;
using Costs.DbConnectivity;
using Costs.Infrastructure;
using Costs.ServerControlCenter.Infrastructure.RemoteServices;
using Costs.ServerControlCenter.Infrastructure.Services;
using Costs.ServerControlCenter.ServiceInterfaces;
using Microsoft.Extensions.DependencyInjection;
using Mirivex.Clr;

namespace Costs.ServerControlCenter.Infrastructure
{
    internal static class ServicesSetup
    {
        /// <summary>
        /// Port used when AppPort is absent or not an integer.
        /// </summary>
        private const int DEFAULT_PORT = 33090;

        internal static void RegisterServices(ServiceCollection serviceCollection)
        {
            serviceCollection.AddTransient<ICostsServerConnectionService, CostsServerConnectionService>();
            serviceCollection.AddSingleton<IDirectServerConfigsService, DirectServerConfigsService>();
            serviceCollection.AddSingleton<IServerStateService, ServerStatusRemoteService>();
            serviceCollection.AddSingleton<IServerProxyRemoteService, ServerProxyRemoteService>();
            serviceCollection.AddSingleton<ServiceInterfaces.IConnectionsRemoteService, ConnectionsRemoteService>();
            serviceCollection.AddSingleton<IWindowsServiceControlService, WindowsServiceControlService>();
            var appPort = System.Configuration.ConfigurationManager.AppSettings["AppPort"];
            var p = DEFAULT_PORT;
            // TryParse sets p to 0 on failure, so the reset is needed: AppPort "abc" ends as
            // 33090, while "8080" gives 8080.
            if (appPort == null || !int.TryParse(appPort, out p))
            {
                p = DEFAULT_PORT;
            }

            serviceCollection.AddSingleton(new ServerControlOptions { ServerPort = p.ToString() });
            serviceCollection.AddSingleton<ILog, NLogLogger>();
            serviceCollection.AddSingleton<IDirectDbService, DirectDbService>();
            // Runs on first resolution of DirectDbOptions, initializing the connectivity
            // configuration with the log and the default string, then taking whatever connection
            // string that configuration exposes.
            serviceCollection.AddSingleton(services =>
            {
                var log = services.GetRequiredService<ILog>();
                InitDirectDbConfiguration(log);
                return new DirectDbOptions { ConnectionString = CostsDbConnectivityConfiguration.ConnectionString };
            });
        }
        const string defaultConnectionString = "Database=costs; Data Source=localhost; User Id=root; Password=YOUR_DB_PASSWORD; Port = 3309; MinimumPoolSize = 1";
        private static void InitDirectDbConfiguration(ILog log)
        {
            CostsDbConnectivityConfiguration.Init(defaultConnectionString, log);
        }
    }
}
