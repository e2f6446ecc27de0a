/*
 * Client for the drug price-limit HTTP service. It offers a search sent as a GET query and a
 * search by code sent as a POST body, and both throw on a non-success status.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.NetUtils;
using Costs.Server;
using Costs.Server.Core;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Costs.ClientApi.ExternalServices.Services
{
	public class ПоискПредельныхЦенЛекарствExternalService : IПоискПредельныхЦенЛекарствExternalService
	{
		HttpClient client;

		public ПоискПредельныхЦенЛекарствExternalService(
			ICostsServerOptions serverOptions,
			IHttpClientFactory httpClientFactory)
		{
			client = httpClientFactory.CreateHttpClient(serverOptions.DrugsPricesUrl);
		}

		/// <summary>
		/// Sends the arguments as a query-string suffix on a GET request.
		/// </summary>
		public IEnumerable<ПредельнаяЦенаЛекарства> Search(ПоискПредельныхЦенЛекарствArgs args)
		{
			var url = "api/drugsprices/SearchPrices" + args.GetParamSuffix();
			var response = client.GetResponse(url);
			if (!response.IsSuccessStatusCode)
			{
				throw response.CreateException();
			}

			return response.GetContent<IList<ПредельнаяЦенаЛекарства>>();
		}

		/// <summary>
		/// Posts the whole arguments object instead of encoding it in the URL. The response is read
		/// into the same list type as `Search`.
		/// </summary>
		public IEnumerable<ПредельнаяЦенаЛекарства> SearchPricesByCode(ПоискПредельныхЦенЛекарствArgs args)
		{
			var url = "api/drugsprices/SearchPricesByCode";
			var response = client.Post(url, args);
			if (!response.IsSuccessStatusCode)
			{
				throw response.CreateException();
			}

			// The deserialized list is returned as is. It may be null if the body deserializes to
			// null.
			return response.GetContent<IList<ПредельнаяЦенаЛекарства>>();
		}
	}

}
