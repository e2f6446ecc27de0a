/*
 * All behaviour comes from EntityRemoteService; this class binds РасчетНМЦКПвх to the
 * api/raschetnmckpvh route.
 */
using Costs.Domain.РасчетНМЦК.ПВХ;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public class РасчетНМЦКПвхRemoteService : EntityRemoteService<РасчетНМЦКПвх>
	{
		public РасчетНМЦКПвхRemoteService(HttpClient client) : base(client, "api/raschetnmckpvh") { }
	}
}
