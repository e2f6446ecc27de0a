/*
 * An HttpClient subclass whose base address and timeout are fixed at construction. Its SendAsync
 * override turns a cancellation that the caller did not request into ConnectionTimeoutException,
 * with a message naming the server, the limit and the request.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Costs.ClientApi
{
    /// <summary>
    /// HTTP-клиент сервера приложений. Запрос, не дождавшийся ответа за Timeout,
    /// завершается исключением <see cref="ConnectionTimeoutException"/>.
    /// </summary>
    public class CostsClient : HttpClient
    {
        /// <summary>
        /// Passing true makes this client dispose the handler when it is disposed.
        /// </summary>
        public CostsClient(HttpMessageHandler handler, Uri baseAddress, TimeSpan timeout)
            : base(handler, true)
        {
            BaseAddress = baseAddress;
            Timeout = timeout;
        }

        public override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            try
            {
                // The catch filter below treats cancellation as a timeout only when the caller's
                // token was not cancelled; a caller-requested cancellation propagates unchanged.
                return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            }
            catch (TaskCanceledException ex) when (!cancellationToken.IsCancellationRequested)
            {
                // Seconds are rounded to whole numbers, so a 90.4 s timeout reads 90, and the
                // original exception is kept as the inner one.
                throw new ConnectionTimeoutException(
                    $"Сервер приложений {BaseAddress} не ответил за {Timeout.TotalSeconds:0} сек.: {request.Method} {request.RequestUri}", ex);
            }
        }
    }

    /// <summary>
    /// Сервер приложений не ответил за отведённое время.
    /// </summary>
    public class ConnectionTimeoutException : Exception
    {
        public ConnectionTimeoutException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
