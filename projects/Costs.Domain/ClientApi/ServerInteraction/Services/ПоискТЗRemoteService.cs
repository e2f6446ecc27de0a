/*
 * Sends a ПоискТЗFilter as a POST body to api/ПоискТЗ/search and returns the deserialized
 * NotificationTZ list. A non-success status throws the exception from CreateException.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.NetUtils;
using System.Collections.Generic;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services {
	public class ПоискТЗRemoteService : IПоискТЗService {
		private readonly HttpClient client;

		public ПоискТЗRemoteService(HttpClient client) {
			this.client = client;
		}

		public IList<NotificationTZ> Найти(ПоискТЗFilter filter) {
			var response = client.Post("api/ПоискТЗ/search", filter);
			if (response.IsSuccessStatusCode) return response.GetContent<IList<NotificationTZ>>();

			throw response.CreateException();
		}
	}
}
