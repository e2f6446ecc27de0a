/*
 * All behaviour comes from EntityRemoteService; this class binds РасчетНМЦКМедИзделия to the
 * api/raschetnmckmedizdelia route.
 */
using Costs.Domain.РасчетНМЦК.МедИзделия;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services
{
	class РасчетНМЦКМедИзделияRemoteService : EntityRemoteService<РасчетНМЦКМедИзделия>
	{
		public РасчетНМЦКМедИзделияRemoteService(HttpClient client) : base(client, "api/raschetnmckmedizdelia") { }
	}
}
