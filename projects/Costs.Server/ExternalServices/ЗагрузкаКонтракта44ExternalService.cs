/*
 * Fetches the latest version of a contract by registration number from the importers service as
 * JSON and converts it into an XDocument.
 */
using System.Threading.Tasks;
using Costs.NetUtils;
using JetBrains.Annotations;
using Newtonsoft.Json;
using System;

namespace Costs.Server.ExternalServices
{
    public class ЗагрузкаКонтракта44ExternalService
    {
        private readonly System.Net.Http.HttpClient _importersClient;

        public ЗагрузкаКонтракта44ExternalService(ICostsServerOptions serverOptions, Core.IHttpClientFactory httpClientFactory)
        {
            this._importersClient = httpClientFactory.CreateHttpClient(serverOptions.ImportersServiceUrl);
        }

        public async Task<System.Xml.Linq.XDocument> GetLastVersionOfContract([NotNull] string contractRegNumber)
        {
            // Empty strings are rejected the same way as null, both with ArgumentNullException.
            if (string.IsNullOrEmpty(contractRegNumber))
                throw new ArgumentNullException(nameof(contractRegNumber));

            string actionUri =
                "api/Contract/GetContract" +
                "?contractRegNum=" + contractRegNumber;

            // ResponseHeadersRead lets the call return once headers arrive. The body is then read
            // in full, and the using block disposes the response on both the success and throw
            // paths.
            using (var response = await _importersClient.GetAsync(actionUri, System.Net.Http.HttpCompletionOption.ResponseHeadersRead))
            {
                if (response.IsSuccessStatusCode)
                {
                    // Without a root name, DeserializeXNode expects the JSON to be an object with
                    // a single property, which becomes the document root.
                    return JsonConvert.DeserializeXNode(
                        await response.Content.ReadAsStringAsync());
                }

                throw response.CreateException();
            }
        }
    }
}
