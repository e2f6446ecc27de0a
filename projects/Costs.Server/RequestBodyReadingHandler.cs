using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Costs.Server
{
    /// <summary>
    /// Reads each request's body to its end before the action runs. Under Mono's self-host an action that never reads
    /// the body (a client's POST of "" goes chunked) is answered before the body's last chunk is read, and the listener
    /// then takes that "0" line of the kept-alive connection for the next request line: the client's next request gets
    /// "Bad Request (Invalid request line (parts).)" or a closed connection.
    /// </summary>
    public class RequestBodyReadingHandler : DelegatingHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (request.Content != null)
                await request.Content.LoadIntoBufferAsync().ConfigureAwait(false);
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
