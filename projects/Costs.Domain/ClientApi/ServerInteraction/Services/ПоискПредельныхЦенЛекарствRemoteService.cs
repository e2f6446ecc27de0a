/*
 * Client for drug price-limit search under api/drugsprices. Both public methods POST the same
 * ПоискПредельныхЦенЛекарствArgs through GetPostResponse and differ only in the action name. They
 * return the deserialized list on success and throw the exception from CreateException otherwise.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.NetUtils;
using System.Collections.Generic;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public class ПоискПредельныхЦенЛекарствRemoteService : IПоискПредельныхЦенЛекарствRemoteService
	{
		private readonly HttpClient _client;
		private const string ApiPath = "api/drugsprices";

		public ПоискПредельныхЦенЛекарствRemoteService(HttpClient client)
		{
			_client = client;
		}

		public IEnumerable<ПредельнаяЦенаЛекарства> Search(ПоискПредельныхЦенЛекарствArgs args)
		{
			// The list is deserialized as List and returned as IEnumerable, so callers can
			// enumerate it more than once.
			return GetPostResponse<List<ПредельнаяЦенаЛекарства>>($"{ApiPath}/Search", args);
		}

		public IEnumerable<ПредельнаяЦенаЛекарства> SearchByCode(ПоискПредельныхЦенЛекарствArgs args)
		{
			return GetPostResponse<List<ПредельнаяЦенаЛекарства>>($"{ApiPath}/SearchPricesByCode", args);
		}

		private T GetGetResponse<T>(string query)
		{
			var response = _client.GetResponse(query);

			if (response.IsSuccessStatusCode)
				return response.GetContent<T>();
			throw response.CreateException();
		}

		/// <summary>
		/// The args object is the request body. A non-success status always ends in the exception
		/// from CreateException, never a default value.
		/// </summary>
		private T GetPostResponse<T>(string url, ПоискПредельныхЦенЛекарствArgs value)
		{
			var response = _client.Post(url, value);

			if (response.IsSuccessStatusCode)
				return response.GetContent<T>();
			throw response.CreateException();
		}
	}
}
