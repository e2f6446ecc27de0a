/*
 * Implements RefreshProxy as a blocking GET through the injected HttpClient, throwing on any
 * non-success status.
 */
namespace Costs.ClientApi.ServerInteraction.Services
{
    using System.Net.Http;

    using Costs.NetUtils;

    internal class ServerConfigService : IServerConfigService
    {
        private readonly HttpClient client;

        public ServerConfigService(HttpClient client)
        {
            this.client = client;
        }

        public void RefreshProxy()
        {
            // The relative path only works if the client's BaseAddress is set; .Result blocks the
            // caller until the response arrives.
            var response = this.client.GetAsync("api/Config/RefreshProxy").Result;

            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }
        }
    }
}
