/*
 * Answer of the network status check: whether the update host was reachable.
 */
namespace Costs.ServerControlCenter.ServiceInterfaces
{
    public class ServerNetworkStatus
    {
        public bool UpdateHostReachable { get; set; }
    }
}
