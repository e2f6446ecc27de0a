/*
 * Checks contract specification and execution-stage identifiers against api/sidfixer. Each
 * supported check POSTs its args, blocks with .Result, throws the exception from CreateException
 * on a non-success status, and otherwise deserializes its own result type. The executions check
 * sends no request and throws NotSupportedException, so callers of the interface must not rely on
 * it.
 */
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services
{
	internal class ПроверкаАктуальностиСпецификацийКонтрактаRemoteService : IПроверкаАктуальностиСидовКонтрактаService
	{
		private readonly HttpClient client;

		private readonly string baseUrl = "api/sidfixer";

		public ПроверкаАктуальностиСпецификацийКонтрактаRemoteService(HttpClient client)
		{
			this.client = client;
		}

		/// <summary>
		/// Posts to checkSpecifications and returns the specification result.
		/// </summary>
		public РезультатПроверкиСидовСпецификаций ПроверитьСидыСпецификаций(ПроверкаАктуальностиСидовСпецификацийКонтрактаArgs args)
		{
			var url = $"{baseUrl}/checkSpecifications";
			var response = client.PostAsync(url, args).Result;
			if(!response.IsSuccessStatusCode)
				throw response.CreateException();

			return response.GetContent<РезультатПроверкиСидовСпецификаций>();
		}

		// api/sidfixer has no executions check (the controller holds that service but serves no action for it)
		public РезультатПроверкиСидовИсполнений ПроверитьСидыИсполнений(ПроверкаАктуальностиСидовИсполненийКонтрактаArgs args) => throw new System.NotSupportedException("api/sidfixer: no executions check");

		/// <summary>
		/// Same flow as ПроверитьСидыСпецификаций, but against checkExecutionStages and with the
		/// stage result type.
		/// </summary>
		public РезультатПроверкиСидовЭтаповИсполнения ПроверитьСидыЭтаповИсполнения(ПроверкаАктуальностиСидовЭтаповИсполненияArgs args)
		{
			var url = $"{baseUrl}/checkExecutionStages";
			var response = client.PostAsync(url, args).Result;
			if (!response.IsSuccessStatusCode)
				throw response.CreateException();

			return response.GetContent<РезультатПроверкиСидовЭтаповИсполнения>();
		}
	}
}
