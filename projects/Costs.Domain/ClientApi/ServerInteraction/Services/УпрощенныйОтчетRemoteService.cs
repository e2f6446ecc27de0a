/*
 * Posts a report JSON string to api/simpleReport/generate and asynchronously returns the generated
 * content as bytes, throwing on a non-success status.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Costs.NetUtils;


namespace Costs.ClientApi.ServerInteraction.Services
{
    public class УпрощенныйОтчетRemoteService
    {
        private const string API_URL = @"api/simpleReport";

        private readonly HttpClient _client;

        public УпрощенныйОтчетRemoteService(HttpClient client)
        {
            _client = client;
        }

        public async Task<byte[]> GenerateAsync(string отчетJson)
        {
            // A string cannot be passed where HttpContent is expected, so this call binds to a
            // PostAsync extension that accepts the JSON string.
            var response = await _client.PostAsync($"{API_URL}/generate", отчетJson);
            if (response.IsSuccessStatusCode)
            {
                return await response.GetContentAsync<byte[]>();
            }

            throw response.CreateException();
        }
    }
}
