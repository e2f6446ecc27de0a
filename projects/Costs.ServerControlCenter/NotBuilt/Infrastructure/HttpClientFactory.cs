/*
 * Builds HttpClient instances for a localhost server that accept JSON and octet-stream responses;
 * the options overload checks the configured port text and then calls the port overload.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using ApplicationsConstants.ConfigDataAccess;

namespace Costs.ServerControlCenter.Infrastructure
{
    static class HttpClientFactory
    {
        internal static HttpClient CreateHttpClient(int port)
        {
            var client = new HttpClient() { BaseAddress = new Uri("http://localhost:" + port) };
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders
                .Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders
                .Accept.Add(new MediaTypeWithQualityHeaderValue("application/octet-stream"));
            
            return client;
        }
        internal static HttpClient CreateHttpClient(ServerControlOptions options)
        {
            // Null options or a null port become "", which fails parsing; "0" or "-3" parse but
            // are rejected below.
            bool successful = int.TryParse(options?.ServerPort ?? "", out int port);
            if (!successful || port <= 0)
            {
                throw new ArgumentException("options.ServerPort");
            }
            return CreateHttpClient(port);
        }

    }
}
