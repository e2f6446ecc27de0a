/*
 * Asynchronously fetches update information with one GET to GetUpdateInfo, checks the response and
 * deserializes it into UpdateInfoResponse.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.NetUtils;

namespace Costs.ClientApi.Core.ServerInteraction.Services
{
    /// <summary>
    /// Сведения об обновлениях (api/Updates).
    /// </summary>
    public class UpdatesRemoteService : IUpdatesService
    {
        private const string ControllerPath = "api/Updates";

        private readonly HttpClient client;

        public UpdatesRemoteService(HttpClient client)
        {
            this.client = client;
        }

        public async Task<UpdateInfoResponse> GetUpdateInfoAsync()
        {
            // ConfigureAwait(false) keeps continuations off the caller's synchronization context,
            // so a caller that waits synchronously on a UI thread does not deadlock here.
            var response = await client.GetAsync($"{ControllerPath}/GetUpdateInfo").ConfigureAwait(false);
            response.CheckResponseMessage();
            return await response.GetContentAsync<UpdateInfoResponse>().ConfigureAwait(false);
        }
    }
}
