/*
 * Exposes HTTP endpoints under api/js2net that hand web frame messages and model lookups straight
 * to one shared WebFrameHandleMessageService. The msg endpoint logs the session, topic and message
 * JSON at debug level, then awaits the service's handler and returns its response. The two fetch
 * endpoints return an NMCK store model for a session with action logging set to "None". The GET
 * endpoint returns sync contracts for a job starting at an offset.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Costs.ClientApi.Interfaces.WebViews;
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;
using Costs.Presentation.Controls.Models;
using Costs.Server.Core.BackendServices.WebFrames;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/js2net")]
    public class Js2NetController : CostsControllerBase
    {
        private readonly ILog _log;
        private readonly WebFrameHandleMessageService _handleMessageService;

        public Js2NetController(ILog log, WebFrameHandleMessageService handleMessageService)
        {
            _log = log;
            _handleMessageService = handleMessageService;
        }

        [HttpPost]
        [Route("msg")]
        public async Task<JsonWebFrameResponse> ReceivedMessage(JsonWebFrameRequest request)
        {
            _log.Debug("request: session {0}; topic {1}; msg {2}", request.SessionId, request.Topic, request.MessageJson);
            return await _handleMessageService.HandleJs2NetRequest(request);
        }

        [HttpPost]
        [Route("fetch-nmck-model")]
        [CostsActionLogging("None")]
        public NmckStoreModel FetchNmckModel(ModelRequest modelRequest)
        {
            // Only the session id from the request body is passed on to the service.
            return _handleMessageService.FetchNmckModel(modelRequest.SessionId);
        }

        [HttpPost]
        [Route("fetch-nmck-lp-model")]
        [CostsActionLogging("None")]
        public NmckDrugsStoreModel FetchNmckLpModel(ModelRequest modelRequest)
        {
            return _handleMessageService.FetchNmckLpModel(modelRequest.SessionId);
        }

        [HttpGet]
        [Route("getSyncContracts")]
        public WebFrameSyncContractNextResult GetSyncContracts(string jobId, int offset)
        {
            // Both query values are forwarded as given, with no check here on jobId or offset.
            return _handleMessageService.GetSyncContracts(jobId, offset);
        }
    }
}
