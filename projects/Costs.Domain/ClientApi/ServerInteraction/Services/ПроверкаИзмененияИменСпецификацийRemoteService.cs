/*
 * Sends a whole Контракт to the checkSpecifications action and returns the server's verdict on
 * specification names. The route prefix comes from a routing constant, not a literal. The call
 * blocks with .Result and throws the exception from CreateException on a non-success status.
 */
using Costs.ClientApi.Interfaces.ПроверкаИзмененияИменСпецификацийКонтракта;
using Costs.Domain.Контракты;
using Costs.NetUtils;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public class ПроверкаИзмененияИменСпецификацийRemoteService : IПроверкаИзмененияИменСпецификацийService
	{
		private readonly HttpClient client;

		private readonly string baseUrl = ПроверкаИзмененияСпецификацийКонтрактаRouting.ПроверкаАктуальностиСпецификацийКонтрактаUrl;

		public ПроверкаИзмененияИменСпецификацийRemoteService(HttpClient client)
		{
			this.client = client;
		}

		public РезультатПроверкиИменСпецификаций ПроверитьИменаСпецификацийКонтракта(Контракт контракт)
		{
			var url = $"{baseUrl}/checkSpecifications";
			// The entire contract object is the POST body, so the request grows with the
			// contract's contents.
			var response = client.PostAsync(url, контракт).Result;
			if (!response.IsSuccessStatusCode)
				throw response.CreateException();

			return response.GetContent<РезультатПроверкиИменСпецификаций>();
		}
	}
}
