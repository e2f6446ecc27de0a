/*
 * Checks the Authorization header token on incoming requests before they reach controllers. Checks
 * run in a fixed order: no processor or an anonymous path passes straight on, a server that is not
 * Ready gets 503, a server without required authentication passes, and otherwise a missing or
 * unknown token gets 401. A known user is stored in the request properties under "LoggedUser".
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Costs.Domain.Security;

namespace Costs.Server
{
	public class TokenAuthenticationHandler : DelegatingHandler
	{
		public AuthTokenProccessor AuthTokenProccessor { get; set; }

		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			if (AuthTokenProccessor == null)
				return base.SendAsync(request, cancellationToken);

			// Anonymous paths come before the readiness check, so they are served even while the
			// server is not Ready.
			if (AuthTokenProccessor.IsAnonymous(request.RequestUri))
				return base.SendAsync(request, cancellationToken);

			if (!AuthTokenProccessor.IsServerReady)
				return CreateNotReadyResponseAsync(request);

			if (!AuthTokenProccessor.AuthenticationRequired())
				return base.SendAsync(request, cancellationToken);

			if (!IsAuthorizationHeaderSet(request))
			{
				return CreateUnauthorizedResponseAsync(request);
			}

			// Only the header parameter is used and the scheme is not checked, so "Bearer abc" and
			// "Token abc" both pass "abc".
			ISecurityUser identityUser = AuthTokenProccessor.GetIdentityUser(GetAuthorizationData(request));

			if (identityUser == null)
				return CreateUnauthorizedResponseAsync(request);


			// Add throws if this request already has the key.
			request.Properties.Add("LoggedUser", identityUser);

			return base.SendAsync(request, cancellationToken);
		}

		private bool IsAuthorizationHeaderSet(HttpRequestMessage request)
		{
			return request.Headers.Authorization != null && request.Headers.Authorization.Parameter != null;
		}

		private string GetAuthorizationData(HttpRequestMessage request)
		{
			return request.Headers.Authorization.Parameter;
		}

		private Task<HttpResponseMessage> CreateUnauthorizedResponseAsync(HttpRequestMessage request)
		{
			var response = request.CreateResponse(HttpStatusCode.Unauthorized, "Не удалось идентифицировать пользователя");
			// StartNew wraps the finished response in a task to match SendAsync's return type.
			return Task.Factory.StartNew(() => response);
		}

        private Task<HttpResponseMessage> CreateNotReadyResponseAsync(HttpRequestMessage request)
        {
            HttpResponseMessage response;
			response = request.CreateResponse(HttpStatusCode.ServiceUnavailable, "Server not ready");
			return Task.Factory.StartNew(() => response);
        }

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			AuthTokenProccessor = null;
		}
	}
}
