/*
 * Builds HttpClient instances that address a server on localhost at a given port and accept JSON
 * or binary responses.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Costs.ServerControlCenter.Infrastructure
{
    internal static class CostsSCCHttpClientFactory
    {
        internal static HttpClient CreateHttpClient(int port)
        {
            var httpClient = new HttpClient { BaseAddress = new Uri("http://localhost:" + port) };
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/octet-stream"));
            return httpClient;
        }

        internal static HttpClient CreateHttpClient(ServerControlOptions options)
        {
            // Null options or a null port become "", which fails to parse; "0" or "-1" parse but
            // are rejected, so both cases throw.
            if (!int.TryParse(options?.ServerPort ?? "", out var port) || port <= 0)
                throw new ArgumentException("options.ServerPort");
            return CreateHttpClient(port);
        }
    }
}
