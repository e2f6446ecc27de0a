using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.Licensing;

namespace Costs.ServerControlCenter.ServiceInterfaces
{
    /// <summary>
    /// What the control centre's windows ask of the local server: state, update-host reachability,
    /// proxy settings and the running client instances.
    /// </summary>
    public interface ICostsServerConnectionService
    {
        Task<ServerStateInfo> GetServerState();
        Task<ServerNetworkStatus> GetServerNetworkStatus();
        Task<ProxySettingsDto> SetProxySettings(ProxySettingsDto proxySettings);
        Task<ProxySettingsDto> GetProxySettings();
        Task<IList<ЗапущенныйЭкзмеплярRecord>> GetConnections();
    }
}
