/*
 * Checks whether the configured update-information host can be reached by sending one GET request
 * and reducing the result to a boolean. The HTTP client is created once in the constructor and
 * reused for every check.
 */
using Mirivex.Clr;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Costs.Server.ExternalServices
{
    public class InternetCheckerService
    {
        private readonly string _serviceUrl;
        private readonly Mirivex.Clr.ILog log;
        private HttpClient _client;

        public InternetCheckerService(ICostsServerOptions serverOptions, ILog log, Server.Core.IHttpClientFactory httpClientFactory)
        {
            _serviceUrl = serverOptions.UpdateInfoServerURLCosts;
            this.log = log;

            _client = httpClientFactory.CreateHttpClient();
        }

        public async Task<bool> CheckUpdateHost()
        {
            try
            {
                // A non-success status code returns false without logging. Only thrown exceptions,
                // such as connection failures or timeouts, are written to the log.
                var response = await _client.GetAsync(_serviceUrl);
                return response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                log.Error("{0}", ex);

                return false;
            }
        }
    }
}
