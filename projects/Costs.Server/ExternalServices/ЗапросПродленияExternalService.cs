/*
 * Submits a lead to the leads service by encoding it into the query string of a GET to a fixed
 * form-submit path, and reports only whether the status was a success.
 */
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;
using System.Threading.Tasks;

namespace Costs.Server.ExternalServices
{
    public class ЗапросПродленияExternalService : IЗапросПродленияExternalService
    {
        private readonly System.Net.Http.HttpClient _client;
        private string leadsPath = "/common/pages/regform-submit-action";

        public ЗапросПродленияExternalService(ICostsServerOptions serverOptions, Core.IHttpClientFactory httpClientFactory)
        {
            this._client = httpClientFactory.CreateHttpClient(serverOptions.LeadsServicesUrl);
        }

        public async Task<bool> SendLead(Lead lead)
        {
            var queryString = GetQueryString(leadsPath, lead);
            // A failure status is not thrown; the caller gets false. Transport errors from
            // GetAsync still propagate as exceptions.
            var response = await _client.GetAsync(queryString);

            return response.IsSuccessStatusCode;
        }

        private string GetQueryString<TArgs>(string action, TArgs args)
        {
            // There is no null or default check here, so the suffix is always requested from the
            // lead.
            return $"{action}{args.GetParamSuffix()}";
        }
    }
}
