/*
 * Posts supplier-search arguments for drugs to api/ПоискПоставщиковЛекарств/find. It returns the
 * matching records as base-typed items, or throws the exception from CreateException on a
 * non-success status.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.NetUtils;
using Mirivex.Clr;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services {
	public class ПоискПоставщиковЛекарствRemoteService : IПоискПоставщиковЛекарствService {
		private readonly HttpClient client;

		public ПоискПоставщиковЛекарствRemoteService(HttpClient client) {
			this.client = client;
		}

		public IList<SupplyRecordBase> Найти(ПоискПоставщиковBaseArgs args) {
			var response = client.Post("api/ПоискПоставщиковЛекарств/find", args);
			if (response.IsSuccessStatusCode) 
				return response.GetContent<IList<SupplyDrugsRecord>>()
					.WithEnumerable()
					.OfType<SupplyRecordBase>()
					.ToList();

			throw response.CreateException();
		}
	}
}
