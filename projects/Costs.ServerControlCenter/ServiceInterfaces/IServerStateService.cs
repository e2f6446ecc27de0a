using System.Threading.Tasks;

namespace Costs.ServerControlCenter.ServiceInterfaces
{
    /// <summary>
    /// The server's state endpoints, asked asynchronously; null stands for "not known".
    /// </summary>
    public interface IServerStateService
    {
        Task<ServerStateInfo> GetServerState();
        Task<ServerNetworkStatus> GetServerNetworkStatus();
    }
}
