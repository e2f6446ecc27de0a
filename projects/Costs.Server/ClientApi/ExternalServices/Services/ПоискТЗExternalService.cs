/*
 * Client for the technical-specification search HTTP service. It turns a filter into a GET query,
 * throws on failure, and returns the deserialized notifications.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.NetUtils;
using Costs.Server;
using Costs.Server.Core;

namespace Costs.ClientApi.ExternalServices.Services
{
	public class ПоискТЗExternalService : IПоискТЗService
	{
		private readonly HttpClient _httpClient;

		public ПоискТЗExternalService(
			ICostsServerOptions serverOptions,
			IHttpClientFactory httpClientFactory)
		{
			// The base address comes from `TZSearchServiceUrl`. The client is stored once and
			// reused by every call to `Найти`.
			_httpClient = httpClientFactory.CreateHttpClient(serverOptions.TZSearchServiceUrl);
		}

		public IList<NotificationTZ> Найти(ПоискТЗFilter filter)
		{
			var url = $"api/search/search{filter.GetParamSuffix()}";
			var response = _httpClient.GetResponse(url);
			if (!response.IsSuccessStatusCode)
			{
				throw response.CreateException();
			}

			var items = response.GetContent<IList<NotificationTZ>>();
			// `ToList` returns a new `List` holding the deserialized items.
			return items.ToList();
		}
	}
}
