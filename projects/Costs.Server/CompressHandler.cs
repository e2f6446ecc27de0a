/*
 * Compresses responses after the rest of the pipeline has produced them, by wrapping the content
 * in CompressedContent with the first Accept-Encoding entry; requests without that header and
 * responses without content pass unchanged.
 */
using System.Linq;
using System.Threading;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http.Dependencies;
using Costs.ClientApi.Kontur;

namespace Costs.Server
{
    public class CompressHandler : DelegatingHandler
    {
		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			return base.SendAsync(request, cancellationToken)
				.ContinueWith((responseToCompleteTask) =>
				{
					HttpResponseMessage response = responseToCompleteTask.GetAwaiter().GetResult();

					if (request.Headers.AcceptEncoding.Count > 0 && response.Content != null)
					{
						// Only the first entry's value counts: for "gzip, deflate" this is "gzip".
						string contentEncoding = request.Headers.AcceptEncoding.First().Value;
						response.Content = new CompressedContent(response.Content, contentEncoding);	
					}

					return response;
				}, TaskContinuationOptions.ExecuteSynchronously);
		}
    }
}
