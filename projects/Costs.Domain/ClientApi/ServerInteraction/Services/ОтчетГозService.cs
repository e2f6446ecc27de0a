/*
 * Requests ОтчетГозResult reports from api/goz for a purchase id, through one method for the
 * execution route and one for the contract route. Both send a GET with the id as zid and throw the
 * response exception on a non-success status. Otherwise they read the body asynchronously.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    class ОтчетГозService : IОтчетГозService
    {
        private readonly HttpClient client;
        readonly string baseUrl = $"api/goz";

        public ОтчетГозService(HttpClient client)
        {
            this.client = client;
        }

        public async Task<ОтчетГозResult> ReportИсполнениеAsync(long закупкаId)
        {
            // ConfigureAwait(false) lets the rest of the method resume off the caller's
            // synchronization context.
            var responce = await client.GetAsync($"{baseUrl}/execution/?zid={закупкаId}").ConfigureAwait(false);

            if (!responce.IsSuccessStatusCode)
                throw responce.CreateException();

            return await responce.GetContentAsync<ОтчетГозResult>();
        }

        public async Task<ОтчетГозResult> ReportКонтрактAsync(long закупкаId)
        {
            var responce = await client.GetAsync($"{baseUrl}/contract/?zid={закупкаId}").ConfigureAwait(false);

            if (!responce.IsSuccessStatusCode)
                throw responce.CreateException();

            return await responce.GetContentAsync<ОтчетГозResult>();
        }
    }
}
