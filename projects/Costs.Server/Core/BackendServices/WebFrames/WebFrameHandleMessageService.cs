/*
 * Routes JSON requests from an embedded web page to a handler chosen by topic and then by the
 * message's action string. Most handlers parse the message's Data into a page-specific model and
 * store it in WebFrameEventService under the request's session id. The host side reads those
 * models back later through the Fetch methods, so a fetch only sees data if a matching request for
 * that session came first. The drugs page can also start a contract sync job in
 * WebFrameSyncContractService, which the page then polls through GetSyncContracts.
 */
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces.WebViews;
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;
using Costs.Presentation.Controls.Models;
using Mirivex.Clr;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Costs.Presentation.Controls.Messages;

namespace Costs.Server.Core.BackendServices.WebFrames
{
    /// <summary>
    /// Holds no state of its own: every result passes through the injected services, so a write by
    /// one topic service is visible to a Fetch here only through the shared WebFrameEventService.
    /// </summary>
    public class WebFrameHandleMessageService
    {
        private readonly WebFrameSyncContractService _webFrameSyncContractService;
        private readonly WebFrameEventService _webFrameEventService;
        private readonly ILog _log;
        private readonly WebFrameNmckTopicService _nmckTopicService;
        private readonly WebFrameNmckLpTopicService _nmckLpTopicService;
        private readonly WebFrameNmckMedTopicService _nmckMedTopicService;
        private readonly WebFrameOrdersLogTopicService _ordersLogTopicService;
        private readonly WebFrameOkpdTopicService _webFrameOkpdTopicService;

        /// <summary>
        /// Dependencies are stored without null checks, so a missing service shows up only when its
        /// topic or fetch is first used.
        /// </summary>
        public WebFrameHandleMessageService(WebFrameSyncContractService webFrameSyncContractService, 
                                WebFrameEventService webFrameEventService, 
                                ILog log, 
                                WebFrameNmckTopicService nmckTopicService,
                                WebFrameNmckLpTopicService nmckLpTopicService,
                                WebFrameNmckMedTopicService nmckMedTopicService,
                                WebFrameOrdersLogTopicService ordersLogTopicService,
                                WebFrameOkpdTopicService webFrameOkpdTopicService)
        {
            _webFrameSyncContractService = webFrameSyncContractService;
            _webFrameEventService = webFrameEventService;
            _log = log;
            _nmckTopicService = nmckTopicService;
            _nmckLpTopicService = nmckLpTopicService;
            _nmckMedTopicService = nmckMedTopicService;
            _ordersLogTopicService = ordersLogTopicService;
            _webFrameOkpdTopicService = webFrameOkpdTopicService;
        }

        /// <summary>
        /// Dispatches on the exact, case-sensitive topic string. Unknown topics are logged and
        /// answered with the topic "unknown" rather than the empty response.
        /// </summary>
        public async Task<JsonWebFrameResponse> HandleJs2NetRequest(JsonWebFrameRequest request)
        {
            // Two topic pairs share a handler: "order-log" and "order-log-nmck" go to the orders
            // log service, and "okpd" and "suppliers" go to the OKPD service, which branches on
            // the topic again. "NMCK" in capitals falls to the default branch.
            switch (request.Topic)
            {
                case "nmck":
                    return await _nmckTopicService.HandleNmckTopic(request);
                
                case "nmck-drugs":
                    return await _nmckLpTopicService.HandleNmckLpTopic(request);
                
                case "nmck-med":
                    return await _nmckMedTopicService.HandleNmckMedTopic(request);
                
                case "order-log":
                case "order-log-nmck":
                    return await _ordersLogTopicService.HandleTopic(request);
                
                case "okpd":
                case "suppliers":
                    return await _webFrameOkpdTopicService.HandleTopic(request);
                
                default:
                    _log.Error("HandleJs2NetRequest unknown topic {0}", request.Topic);
                    return new JsonWebFrameResponse {topic = "unknown"};
            }
        }

        /// <summary>
        /// Each fetch removes its entry, so a second call right after returns nulls. The
        /// documentation search payload is not collected here and stays in the cache until it
        /// expires.
        /// </summary>
        public WebFrameModelResponse FetchModel(string sessionId)
        {
            return new WebFrameModelResponse
            {
                NmckStoreModel = _webFrameEventService.FetchNmckStoreModel(sessionId),
                NmckDrugsStoreModel = _webFrameEventService.FetchNmckLpStoreModel(sessionId),
                NmckMedStoreModel = _webFrameEventService.FetchNmckMedStoreModel(sessionId),
                NmckOrderStoreModel = _webFrameEventService.FetchOrderLogStoreModel(sessionId),
                ЗапроситьКп = _webFrameEventService.FetchЗапроситьКп(sessionId)
            };
        }

        /// <summary>
        /// A pass-through with no logging or checks here; jobId is the value sent back in the guid
        /// field of the "syncDirectContractsStart" reply.
        /// </summary>
        public WebFrameSyncContractNextResult GetSyncContracts(string jobId, int offset)
        {
            return _webFrameSyncContractService.GetSyncContracts(jobId, offset);
        }

        /// <summary>
        /// The NMCK page's model alone (removed from the cache as FetchModel does).
        /// </summary>
        public NmckStoreModel FetchNmckModel(string sessionId)
        {
            return _webFrameEventService.FetchNmckStoreModel(sessionId);
        }

        /// <summary>
        /// The drugs NMCK page's model alone (removed from the cache as FetchModel does).
        /// </summary>
        public NmckDrugsStoreModel FetchNmckLpModel(string sessionId)
        {
            return _webFrameEventService.FetchNmckLpStoreModel(sessionId);
        }
    }

    /// <summary>
    /// Handles the "nmck-drugs" topic. One action stores the drugs page model, and the other starts
    /// a background sync of direct contracts for a customer chosen on the page.
    /// </summary>
    public class WebFrameNmckLpTopicService
    {
        private readonly WebFrameEventService _webFrameEventService;
        private readonly ILog _log;
        private readonly WebFrameSyncContractService _webFrameSyncContractService;

        public WebFrameNmckLpTopicService(WebFrameEventService webFrameEventService, ILog log, WebFrameSyncContractService webFrameSyncContractService)
        {
            _webFrameEventService = webFrameEventService;
            _log = log;
            _webFrameSyncContractService = webFrameSyncContractService;
        }

        /// <summary>
        /// An unknown action is logged and returns the shared empty response.
        /// </summary>
        public async Task<JsonWebFrameResponse> HandleNmckLpTopic(JsonWebFrameRequest request)
        {
            // Action matching below is exact and case-sensitive, as with topics.
            var msg = request.ToObject<JsNmckDrugsMessage>();

            switch (msg.Action)
            {
                case "createZakupka":
                    return await HandleCreateZakupka(msg, request.SessionId);

                case "syncDirectContracts":
                    return await HandleSyncDirectContracts(msg, request.SessionId);

                default:
                    _log.Error("HandleNmckLpTopic: unknown action {0}", msg.Action);
                    return JsonWebFrameResponse.Empty;
            }
        }

        private async Task<JsonWebFrameResponse> HandleCreateZakupka(JsNmckDrugsMessage request, string sessionId)
        {
            // Data is turned back into text and parsed again into the target model. A null model
            // is still stored.
            var storeModel = JsonConvert.DeserializeObject<NmckDrugsStoreModel>(request.Data.ToString());
            // The model is stored under the session id taken from the outer request, not from the
            // parsed message.
            _webFrameEventService.AddNmckLpStoreModel(sessionId, storeModel);

            // Unlike the other create handlers, a successful store here gets the empty response
            // rather than an echo of the topic.
            return JsonWebFrameResponse.Empty;
        }

        private async Task<JsonWebFrameResponse> HandleSyncDirectContracts(JsNmckDrugsMessage msg, string sessionId)
        {
            // The null result is the only check. Malformed JSON makes the deserializer throw, and
            // nothing here catches it. A missing Data also fails on ToString.
            var selectedCustomer = JsonConvert.DeserializeObject<JsNmckSelectedCustomer>(msg.Data.ToString());
            if (selectedCustomer == null)
            {
                _log.Error("selectedCustomer is null");
                return JsonWebFrameResponse.Empty;
            }

            // Only a started job returns its id in guid; the web page polls with it through
            // GetSyncContracts. A failed start is logged and returns an empty reply.
            var startResult = _webFrameSyncContractService.Start(sessionId, selectedCustomer);
            if (startResult.Started == false)
            {
                _log.Error("HandleSyncDirectContracts:{0}", startResult.Error);
                return JsonWebFrameResponse.Empty;
            }

            // The job id goes back in guid. No model is stored in the cache for this action.
            return new JsonWebFrameResponse {topic = "syncDirectContractsStart", guid = startResult.JobId};
        }
    }

    /// <summary>
    /// Handles the "nmck-med" topic. Its only action stores the medical page model for the session.
    /// </summary>
    public class WebFrameNmckMedTopicService
    {
        private readonly WebFrameEventService _webFrameEventService;

        public WebFrameNmckMedTopicService(WebFrameEventService webFrameEventService)
        {
            _webFrameEventService = webFrameEventService;
        }

        public async Task<JsonWebFrameResponse> HandleNmckMedTopic(JsonWebFrameRequest request)
        {
            // The message is parsed as JsNmckMessage, the same type used for the orders log and
            // suppliers messages.
            var msg = request.ToObject<JsNmckMessage>();
            // Every action other than creating a purchase is ignored without logging.
            if (msg.Action != "createZakupka")
            {
                return JsonWebFrameResponse.Empty;
            }

            var storeModel = JsonConvert.DeserializeObject<NmckMedStoreModel>(msg.Data.ToString());
            _webFrameEventService.AddNmckMedStoreModel(request.SessionId, storeModel);

            // Echoing the request's topic tells a stored model apart from the Empty reply that
            // ignored actions get.
            return new JsonWebFrameResponse {topic = request.Topic};
        }
    }

    /// <summary>
    /// Handles the "nmck" topic. Its only action stores the NMCK page model that FetchNmckModel and
    /// FetchModel later return.
    /// </summary>
    public class WebFrameNmckTopicService
    {
        private readonly WebFrameEventService _webFrameEventService;

        public WebFrameNmckTopicService(WebFrameEventService webFrameEventService)
        {
            _webFrameEventService = webFrameEventService;
        }

        public async Task<JsonWebFrameResponse> HandleNmckTopic(JsonWebFrameRequest request)
        {
            // Only Action and Data are read from the message here, parsed as JsOkpdMessage.
            var msg = request.ToObject<JsOkpdMessage>();
            // Any other action, including a differently cased "createZakupka", is dropped without
            // logging.
            if (msg.Action != "createZakupka")
            {
                return JsonWebFrameResponse.Empty;
            }

            // A payload that parses to null is still stored.
            var storeModel = JsonConvert.DeserializeObject<NmckStoreModel>(msg.Data.ToString());
            _webFrameEventService.AddNmckStoreModel(request.SessionId, storeModel);

            return new JsonWebFrameResponse {topic = request.Topic};
        }
    }

    /// <summary>
    /// Serves the two topics routed here, "okpd" and "suppliers". Each stores a small dto for the
    /// session instead of a full page model.
    /// </summary>
    public class WebFrameOkpdTopicService
    {
        private readonly WebFrameEventService _webFrameEventService;
        private readonly ILog _log;

        public WebFrameOkpdTopicService(WebFrameEventService webFrameEventService, ILog log)
        {
            _webFrameEventService = webFrameEventService;
            _log = log;
        }

        internal async Task<JsonWebFrameResponse> HandleTopic(JsonWebFrameRequest request)
        {
            // A topic other than these two would skip both branches and get the empty response.
            if (request.Topic == "okpd")
            {
                var msg = request.ToObject<JsOkpdMessage>();

                if (msg.Action != "openSearchDocs")
                {
                    return JsonWebFrameResponse.Empty;
                }

                // The "okpd" field decides the source. A missing field or any other value leaves
                // both flags false.
                var isFromOkpd = string.Equals(msg.Data.SelectToken("okpd")?.Value<string>(), "ОКПД2");
                var isFromKtru = string.Equals(msg.Data.SelectToken("okpd")?.Value<string>(), "КТРУ");
                // A missing "code" leaves Code null, and it is stored that way.
                var code = msg.Data.SelectToken("code")?.Value<string>();

                // For Data {"okpd": "КТРУ", "code": "12.34"} the stored dto has IsFromKtru true,
                // IsFromOkpd false and Code "12.34". For "ОКПД2" the two flags are swapped.
                _webFrameEventService.AddОткрытьПоискДокументацииDto(request.SessionId, new ОткрытьПоискДокументацииDto 
                {
                    Code = code,
                    IsFromKtru = isFromKtru,
                    IsFromOkpd = isFromOkpd
                });
            }
            else if (request.Topic == "suppliers")
            {
                // For suppliers, only the "requestKp" action is accepted. Other actions return
                // Empty with nothing stored.
                var msg = request.ToObject<JsNmckMessage>();

                if (msg.Action != "requestKp")
                {
                    return JsonWebFrameResponse.Empty;
                }

                // Data must contain "emailUrl"; this indexer is applied without a null check.
                var storeModel = new ЗапроситьКпDto { EmailUrl = msg.Data["emailUrl"].ToObject<string>() };

                // This is the dto that FetchModel hands back as ЗапроситьКп.
                _webFrameEventService.AddЗапроситьКп(request.SessionId, storeModel);
            }
    
            // Both branches answer with the empty response; the result is picked up later through
            // the cache.
            return JsonWebFrameResponse.Empty;
        }
    }

    /// <summary>
    /// Handles both "order-log" and "order-log-nmck". They parse into the same NmckOrderStoreModel
    /// and are stored in the same cache slot for the session.
    /// </summary>
    public class WebFrameOrdersLogTopicService
    {
        private readonly WebFrameEventService _webFrameEventService;

        public WebFrameOrdersLogTopicService(WebFrameEventService webFrameEventService)
        {
            _webFrameEventService = webFrameEventService;
        }

        public async Task<JsonWebFrameResponse> HandleTopic(JsonWebFrameRequest request)
        {
            var msg = request.ToObject<JsNmckMessage>();
            if (msg.Action != "createZakupka")
            {
                return JsonWebFrameResponse.Empty;
            }

            // The model type does not depend on which of the two topics was sent. Only the echoed
            // topic in the reply carries that difference.
            var storeModel = JsonConvert.DeserializeObject<NmckOrderStoreModel>(msg.Data.ToString());
            _webFrameEventService.AddOrderLogStoreModel(request.SessionId, storeModel);

            // The reply repeats whichever of the two topic strings the page sent.
            return new JsonWebFrameResponse {topic = request.Topic};
        }
    }
}
