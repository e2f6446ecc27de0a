/*
 * Accepts client usage events by POST and forwards each one, together with the session id of the
 * current call, to the client statistics service. The controller stores nothing itself and returns
 * no body.
 */
using System.Net.Http;
using System.Web.Http;
using Costs.ClientApi.Interfaces;
using Costs.Server.Core;
using Costs.Server.Core.BackendServices.Statistics;
using Costs.Server.Security;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/clientStat")]
    public class ClientStatController : CostsControllerBase
    {
        private readonly ILog _log;
        private readonly IClientStatisticsService _clientStatisticsService;

        public ClientStatController(ILog log, IClientStatisticsService clientStatisticsService)
        {
            _log = log;
            _clientStatisticsService = clientStatisticsService;
        }

        [HttpPost]
        [Route("send")]
        [CostsActionLogging(CostsLogStatus.None)]
        public void SendEvent(ClientStatisticsRequest request)
        {
            // The session id is the only value added on the server. The client id, category,
            // action and label are passed through from the request as they are, so a null request
            // fails here.
            var sessionId = GetSessionId();
            _clientStatisticsService.SendEvent(request.clientId, sessionId, request.category, request.action, request.label);
        }
    }
}
