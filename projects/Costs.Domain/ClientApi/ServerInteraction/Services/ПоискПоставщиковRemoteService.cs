/*
 * Client for supplier search under api/ПоискПоставщиков. GetVatMode sends a GET whose query string
 * comes from args.GetParamSuffix, with dates formatted dd.MM.yyyy. Найти POSTs the args to the
 * find action. Both methods throw the exception from CreateException on a non-success status.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.NetUtils;
using Mirivex.Clr;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services {
	public class ПоискПоставщиковRemoteService : IПоискПоставщиковService {
		const string baseUrl = "api/ПоискПоставщиков";
		private readonly HttpClient client;

		public ПоискПоставщиковRemoteService(HttpClient client) {
			this.client = client;
		}

		public decimal? GetVatMode(ПоискНдсArgs args) {
			var url = $"{baseUrl}/GetVatMode{args.GetParamSuffix("dd.MM.yyyy")}";
			var response = client.GetResponse(url);
			if (response.IsSuccessStatusCode)
				return response.GetContent<decimal?>();

			throw response.CreateException();
		}

		public IList<SupplyRecordBase> Найти(ПоискПоставщиковArgs args) {
			var url = $"{baseUrl}/find";
			var response = client.Post(url, args);
			if (response.IsSuccessStatusCode) 
				return response.GetContent<IList<SupplyRecord>>()
					.WithEnumerable()
					.OfType<SupplyRecordBase>()
					.ToList();

			throw response.CreateException();
		}
	}
}
