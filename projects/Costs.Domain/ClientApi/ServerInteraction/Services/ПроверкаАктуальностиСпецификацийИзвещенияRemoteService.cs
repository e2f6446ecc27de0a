/*
 * Checks notification specification identifiers on the server. ПроверитьСидыСпецификаций POSTs the
 * args to api/notifsidfixer/checkSpecifications and blocks on the result with .Result. It throws
 * the exception from CreateException on a non-success status; otherwise it deserializes the check
 * result.
 */
using Costs.ClientApi.ПроверкаАктуальностиСидовИзвещения;
using Costs.NetUtils;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public class ПроверкаАктуальностиСпецификацийИзвещенияRemoteService : IПроверкаАктуальностиСидовИзвещенияService
	{
		private readonly HttpClient client;

		private readonly string baseUrl = "api/notifsidfixer";

		public ПроверкаАктуальностиСпецификацийИзвещенияRemoteService(HttpClient client)
		{
			this.client = client;
		}

		public РезультатПроверкиСидовСпецификацийИзвещения ПроверитьСидыСпецификаций(ПроверкаАктуальностиСидовСпецификацийИзвещенияArgs args)
		{
			var url = $"{baseUrl}/checkSpecifications";
			// The args object itself is the request body.
			var response = client.PostAsync(url, args).Result;
			if (!response.IsSuccessStatusCode)
				throw response.CreateException();

			return response.GetContent<РезультатПроверкиСидовСпецификацийИзвещения>();
		}
	}
}
