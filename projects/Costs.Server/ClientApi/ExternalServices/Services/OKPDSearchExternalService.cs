/*
 * Sends an OKPD2 search pattern to an external service through an HttpClient built from
 * OKPDSearchServiceUrl. It returns the deserialized OkpdSearchResponse, or throws the exception
 * created from an unsuccessful response.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.NetUtils;
using Costs.Server;
using Costs.Server.Core;
using System.Net.Http;
using System.Web;

namespace Costs.ClientApi.ExternalServices.Services
{
    public class OKPDSearchExternalService : IOKPDSearchService
    {
        private HttpClient _httpClient;
        public const string PATH = "okpd/search";

        public OKPDSearchExternalService(ICostsServerOptions options, IHttpClientFactory httpClientFactory)
        {
            _httpClient = httpClientFactory.CreateHttpClient(options.OKPDSearchServiceUrl);
        }

        public OkpdSearchResponse SearchOkpd2(string pattern, bool matchPhrase)
        {
            // The pattern is URL-encoded so that spaces or ampersands cannot split the query.
            // matchPhrase is written with the default bool text.
            var requestPath = $"{PATH}?pattern={HttpUtility.UrlEncode(pattern)}&matchPhrase={matchPhrase}";
            var response = _httpClient.GetResponse(requestPath);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<OkpdSearchResponse>();
            }
            else
            {
                throw response.CreateException();
            }
        }
    }
}
