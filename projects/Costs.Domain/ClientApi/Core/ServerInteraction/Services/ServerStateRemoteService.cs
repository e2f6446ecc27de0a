/*
 * Gets the server state with one GET to StateInfo, checks the response through
 * CheckResponseMessage and deserializes the body into ServerStateInfo.
 */
using System.Net.Http;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.NetUtils;

namespace Costs.ClientApi.Core.ServerInteraction.Services
{
    /// <summary>
    /// Состояние сервера приложений (api/ServerState).
    /// </summary>
    public class ServerStateRemoteService : IServerStateService
    {
        private const string ControllerPath = "api/ServerState";

        private readonly HttpClient client;

        public ServerStateRemoteService(HttpClient client)
        {
            this.client = client;
        }

        public ServerStateInfo GetServerState()
        {
            // The relative path resolves against the client's BaseAddress.
            var response = client.GetResponse($"{ControllerPath}/StateInfo");
            response.CheckResponseMessage();
            return response.GetContent<ServerStateInfo>();
        }
    }
}
