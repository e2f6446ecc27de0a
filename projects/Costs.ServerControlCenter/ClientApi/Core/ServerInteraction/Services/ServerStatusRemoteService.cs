/*
 * Queries the local server's ServerState endpoints over HTTP and turns their JSON into status
 * objects. Each method returns null on a non-success status or any thrown exception, which lets
 * callers tell a failed request apart from a real answer.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Costs.ServerControlCenter.Infrastructure;
using Costs.ServerControlCenter.ServiceInterfaces;
using Newtonsoft.Json;

namespace Costs.ClientApi.Core.ServerInteraction.Services
{
    public class ServerStatusRemoteService : IServerStateService
    {
        private readonly HttpClient client;

        /// <summary>
        /// Construction throws ArgumentException when the port in options is not a positive
        /// integer.
        /// </summary>
        public ServerStatusRemoteService(ServerControlOptions options)
        {
            client = CostsSCCHttpClientFactory.CreateHttpClient(options);
        }

        public async Task<Costs.ServerControlCenter.ServiceInterfaces.ServerStateInfo> GetServerState()
        {
            try
            {
                var response = await client.GetAsync($"api/ServerState/StateInfo");
                if (response.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<Costs.ServerControlCenter.ServiceInterfaces.ServerStateInfo>(
                        await response.Content.ReadAsStringAsync());
                    return result;
                }
            }
            catch (Exception) { }
            return null;
        }
        
        public async Task<ServerNetworkStatus> GetServerNetworkStatus()
        {
            try
            {
                // The endpoint answers with a bare JSON boolean, for example the body true gives
                // UpdateHostReachable = true; a null return therefore means the status is unknown,
                // not that the host is unreachable.
                var nwStatusResp = await client.GetAsync($"api/ServerState/UpdateHostStatus");
                if (nwStatusResp.IsSuccessStatusCode)
                {
                    var updateHostReachable = JsonConvert.DeserializeObject<bool>(
                        await nwStatusResp.Content.ReadAsStringAsync());
                    return new ServerNetworkStatus
                    {
                        UpdateHostReachable = updateHostReachable
                    };
                }
            }
            catch (Exception) { }
            return null;
        }
    }
}
