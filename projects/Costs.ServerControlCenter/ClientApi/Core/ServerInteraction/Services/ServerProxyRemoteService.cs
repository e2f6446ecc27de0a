/*
 * Talks to the local server's api/ProxySettings endpoint over HTTP to read and replace the proxy
 * settings, using a client built from ServerControlOptions. Both calls turn a non-success status
 * or any exception into a null result, so callers get null for every kind of failure instead of an
 * exception.
 */
using Costs.ServerControlCenter.Infrastructure;
using Costs.ServerControlCenter.ServiceInterfaces;
using Newtonsoft.Json;
using Mirivex.Clr;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Costs.ClientApi.Core.ServerInteraction.Services
{
    public class ServerProxyRemoteService : IServerProxyRemoteService
    {
        private readonly HttpClient client;
        private readonly ILog log;
        /// <summary>
        /// Construction throws ArgumentException, through the client factory, when the configured
        /// port is missing, non-numeric or not positive.
        /// </summary>
        public ServerProxyRemoteService(ServerControlOptions options, ILog log)
        {
            client = CostsSCCHttpClientFactory.CreateHttpClient(options);
            this.log = log;
        }
        public async Task<ProxySettingsDto> GetProxySettings()
        {
            try
            {
                var response = await client.GetAsync($"api/ProxySettings");
                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    if (content != null)
                    {
                        return JsonConvert.DeserializeObject<ProxySettingsDto>(content);
                    }
                }
            }
            catch (Exception) { }
            return null;
        }
        public async Task<ProxySettingsDto> SetProxySettings(ProxySettingsDto proxySettings)
        {
            try
            {
                // Only the Url is logged, so the login and password in the DTO stay out of the
                // log.
                log.Info("setting proxy {0}", proxySettings?.Url);

                // A null argument serializes to the JSON literal null and is still posted.
                var data = new StringContent(JsonConvert.SerializeObject(proxySettings), Encoding.UTF8, "application/json");
                var responseResult = await client.PostAsync($"api/ProxySettings", data);
                log.Info("response");
                if (!responseResult.IsSuccessStatusCode)
                {
                    // The error body is read only for the log; the caller just receives null.
                    var err = await responseResult.Content.ReadAsStringAsync();
                    log.Error("api/ProxySettings post error: {0}", err);

                    return null;
                }
                log.Debug("reading  new proxy");

                var result = JsonConvert.DeserializeObject<ProxySettingsDto>(
                    await responseResult.Content.ReadAsStringAsync());
                log.Debug("new proxy: {0}", result?.Url);

                return result;
            }
            catch (Exception) { }
            return null;
        }
    }
}
