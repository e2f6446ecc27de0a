/*
 * All behaviour comes from EntityRemoteService; this class binds РасчетНмцкЛпDto to the api/nmcklp
 * route, held in a constant.
 */
using Costs.ClientApi.Interfaces.РасчетНмцкЛп;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services {
	class РасчетНмцкЛпDtoRemoteService : EntityRemoteService<РасчетНмцкЛпDto> {
		const string url = "api/nmcklp";
		public РасчетНмцкЛпDtoRemoteService(HttpClient client) : base(client, url) { }
	}
}
