/*
 * Fetches the list of ТиповойКонтракт records from the server with a GET request and deserializes
 * it, throwing when the status is not successful.
 */
using System.Collections.Generic;
using System.Net.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ТиповойКонтрактRemoteService : IТиповойКонтрактService
    {
        private readonly HttpClient _client;

        public ТиповойКонтрактRemoteService(HttpClient client)
        {
            _client = client;
        }

        public List<ТиповойКонтракт> GetStandardContracts()
        {
            const string uri = @"api/standardcontracts/GetStandardContracts";
            // Result blocks the calling thread until the response arrives, and a failure inside
            // GetAsync surfaces wrapped in an AggregateException.
            var response = _client.GetAsync(uri).Result;
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }
            return response.GetContent<List<ТиповойКонтракт>>();
        }
    }
}
