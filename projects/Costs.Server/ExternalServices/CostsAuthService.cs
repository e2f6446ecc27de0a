/*
 * Posts a license to the auth service and returns the user record it saves or updates, turning any
 * non-success HTTP status into an exception.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Licensing;
using Costs.NetUtils;
using Costs.Server.Core;

namespace Costs.Server.ExternalServices
{
    public class CostsAuthService : ICostsAuthService
    {
        private HttpClient _client;

        public CostsAuthService(ICostsServerOptions serverOptions, IHttpClientFactory httpClientFactory)
        {
            // One HttpClient per instance, bound to CostsAuthServiceUrl; the relative route below
            // resolves against it.
            _client = httpClientFactory.CreateHttpClient(serverOptions.CostsAuthServiceUrl);
        }

        public async Task<CostsAuthUserModel> SaveOrUpdateEedLicense(License license)
        {
            var responce = await _client.PostAsync("api/v1/user/SaveOrUpdateEedUser", license);
            // Callers receive a model only for successful responses; otherwise the exception from
            // CreateException is thrown.
            if (!responce.IsSuccessStatusCode)
                throw responce.CreateException();
            return responce.GetContent<CostsAuthUserModel>();
        }
    }
}
