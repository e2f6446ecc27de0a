/*
 * Contract for reading and replacing the server's proxy settings, plus the ProxySettingsDto
 * exchanged as JSON in both directions, whose Port may be null.
 */
using System.Threading.Tasks;

namespace Costs.ServerControlCenter.ServiceInterfaces
{
    public interface IServerProxyRemoteService
    {
        Task<ProxySettingsDto> GetProxySettings();
        Task<ProxySettingsDto> SetProxySettings(ProxySettingsDto proxySettings);
    }

    public class ProxySettingsDto
    {
        public string Login { get; set; }
        public string Url { get; set; }
        public int? Port { get; set; }
        public string Password { get; set; }
    }
}
