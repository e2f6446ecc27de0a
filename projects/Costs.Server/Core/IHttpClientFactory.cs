/*
 * Creates HttpClient instances, either plain or set up with a base URL string.
 */
using System.Net.Http;

namespace Costs.Server.Core
{
    public interface IHttpClientFactory
    {
        HttpClient CreateHttpClient();
        HttpClient CreateHttpClient(string baseUrl);
    }
}
