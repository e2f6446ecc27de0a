/*
 * Relays web-frame traffic under api/webframe to WebFrameHandleMessageService. Messages posted to
 * msg are logged at Debug level and handled asynchronously, fetch-model returns the model for a
 * session, and getSyncContracts returns sync contract results for a job id starting at an offset.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Costs.ClientApi.Interfaces.WebViews;
using Costs.Domain.Exceptions;
using Costs.Server.Core.BackendServices.WebFrames;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/webframe")]
    public class WebFrameController : CostsControllerBase
    {
        private readonly ILog _log;
        private readonly WebFrameHandleMessageService _handleMessageService;

        public WebFrameController(ILog log, WebFrameHandleMessageService handleMessageService)
        {
            _log = log;
            _handleMessageService = handleMessageService;
        }


        [HttpPost]
        [Route("msg")]
        public async Task<JsonWebFrameResponse> ReceivedMessage(JsonWebFrameRequest request)
        {
            // The session, topic and raw message JSON of every message are logged before the
            // message is handed to the service.
            _log.Debug("request: session {0}; topic {1}; msg {2}", request.SessionId, request.Topic, request.MessageJson);
            return await _handleMessageService.HandleJs2NetRequest(request);
        }

        [HttpPost]
        [Route("fetch-model")]
        [CostsActionLogging(LogMessageMode.None)]
        public WebFrameModelResponse FetchModel(WebFrameModelRequest modelRequest)
        {
            // Only SessionId is taken from the request body.
            return _handleMessageService.FetchModel(modelRequest.SessionId);
        }

        [HttpGet]
        [Route("getSyncContracts")]
        public WebFrameSyncContractNextResult GetSyncContracts(string jobId, int offset)
        {
            // jobId and offset are passed through unchanged; how the offset is counted is left to
            // the service.
            return _handleMessageService.GetSyncContracts(jobId, offset);
        }
    }
}
