/*
 * Client for a supplier search service. Find returns one supplier DTO for the given search
 * arguments, and FindKpp returns the KPP strings for an INN. Both send GET requests under
 * api/supplierssearch and throw the response's exception on failure.
 */
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;
using Costs.Server;
using Costs.Server.Core;
using System.Collections.Generic;
using System.Net.Http;

namespace Costs.ClientApi.ExternalServices.Services
{
    public class SuppliersSearchExternalService
    {
        private readonly HttpClient _httpClient;
        public const string ControllerPath = "api/supplierssearch";

        public SuppliersSearchExternalService(ICostsServerOptions serverOptions, IHttpClientFactory httpClientFactory)
        {
            _httpClient = httpClientFactory.CreateHttpClient(serverOptions.SuppliersSearchServiceUrl);
        }

        public ПоставщикDto Find(SuppliersSearchArgs args)
        {
            // The query string comes entirely from args.GetParamSuffix and is appended directly
            // after Find.
            var path = $"{ControllerPath}/Find{args.GetParamSuffix("O")}";

            var response = _httpClient.GetResponse(path);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }
            return response.GetContent<ПоставщикDto>();
        }
        
        public IList<string> FindKpp(string inn)
        {
            // The inn value is inserted into the query text as given, without encoding.
            var path = $"{ControllerPath}/FindKpp?inn={inn}";

            var response = _httpClient.GetResponse(path);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }
            return response.GetContent<List<string>>();
        }
    }
}
