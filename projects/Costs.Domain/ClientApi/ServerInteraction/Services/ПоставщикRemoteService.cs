/*
 * All behaviour comes from EntityRemoteService; this class only binds Поставщик to the
 * api/contractors route.
 */
using Costs.Domain.Справочники;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services {
	public class ПоставщикRemoteService : EntityRemoteService<Поставщик> {
		public ПоставщикRemoteService(HttpClient client) : base(client, "api/contractors") { }
	}
}
