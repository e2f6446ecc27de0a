/*
 * Builds HttpClient instances that all share one HttpClientHandler with gzip and deflate
 * decompression, so clients from one factory reuse its handler while each gets its own default
 * headers and optional base address.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Costs.Server.Core
{
    public class DefaultHttpClientFactory : IHttpClientFactory
    {
        public DefaultHttpClientFactory()
        {
            _httpClientHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
            };
        }

        public HttpClient CreateHttpClient()
        {
            return CreateHttpClientImpl();
        }

        public HttpClient CreateHttpClient(string baseUrl)
        {
            return CreateHttpClientImpl(baseUrl);
        }

        private HttpClient CreateHttpClientImpl(string baseUrl)
        {
            var client = CreateHttpClientImpl();

            // A null or empty baseUrl leaves BaseAddress unset; any other value must parse as a
            // Uri or the Uri constructor throws.
            if (!string.IsNullOrEmpty(baseUrl))
            {
                client.BaseAddress = new Uri(baseUrl);
            }

            return client;
        }

        private HttpClient CreateHttpClientImpl()
        {
            // disposeHandler: false means disposing a returned client leaves the shared handler
            // usable for later clients.
            var client = new HttpClient(_httpClientHandler, disposeHandler: false)
            {
                DefaultRequestHeaders =
                {
                    ExpectContinue = false
                }
            };
            // Prefers JSON (weight 0.8) over any other type (weight 0.2).
            client.DefaultRequestHeaders.Accept.ParseAdd("application/json;q=0.8, */*;q=0.2");
            client.DefaultRequestHeaders.AcceptEncoding.ParseAdd("gzip, deflate");
            client.DefaultRequestHeaders.UserAgent.ParseAdd("costs");
            return client;
        }

        private readonly HttpClientHandler _httpClientHandler;
    }
}
