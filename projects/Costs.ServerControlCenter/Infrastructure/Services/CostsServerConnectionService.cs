/*
 * Forwards each call to one of three injected services and awaits its result, adding no logic of
 * its own. The class holds no state beyond the three service references, and its methods can be
 * called in any order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.Licensing;
using Costs.ServerControlCenter.ServiceInterfaces;

namespace Costs.ServerControlCenter.Infrastructure.Services
{
    /// <summary>
    /// Facade that combines the state, proxy and connections remote services behind one interface.
    /// Null results from the underlying services pass through unchanged.
    /// </summary>
    internal class CostsServerConnectionService : ICostsServerConnectionService
    {
        private readonly IServerStateService serverStateService;
        private readonly IServerProxyRemoteService serverProxyRemoteService;
        private readonly IConnectionsRemoteService connectionsRemoteService;

        /// <summary>
        /// The arguments are stored without null checks, so a missing dependency surfaces only as a
        /// NullReferenceException when a method that uses it is called.
        /// </summary>
        public CostsServerConnectionService(IServerStateService serverStateService, 
            IServerProxyRemoteService serverProxyRemoteService,
            IConnectionsRemoteService connectionsRemoteService)
        {
            this.serverStateService = serverStateService;
            this.serverProxyRemoteService = serverProxyRemoteService;
            this.connectionsRemoteService = connectionsRemoteService;
        }

        public async Task<ServerStateInfo> GetServerState()
        {
            return await serverStateService.GetServerState();
        }

        /// <summary>
        /// Uses the same state service as GetServerState.
        /// </summary>
        public async Task<ServerNetworkStatus> GetServerNetworkStatus()
        {
            return await serverStateService.GetServerNetworkStatus();
        }

        public async Task<ProxySettingsDto> SetProxySettings(ProxySettingsDto proxySettings)
        {
            // The caller gets the settings object the proxy service returns, not the one passed
            // in.
            return await serverProxyRemoteService.SetProxySettings(proxySettings);
        }

        public async Task<ProxySettingsDto> GetProxySettings()
        {
            return await serverProxyRemoteService.GetProxySettings();
        }

        public async Task<IList<ЗапущенныйЭкзмеплярRecord>> GetConnections()
        {
            // The list of ЗапущенныйЭкзмеплярRecord items is handed back exactly as the
            // connections service produced it.
            return await connectionsRemoteService.GetConnections();
        }
    }
}
