/*
 * Hosts a web page in an embedded browser view and connects it to the desktop application. On Run,
 * the current license is enriched with the customer INN/KPP pairs that pass validation and is
 * saved through the auth service. The presenter then opens the start address, either inside the
 * view or, in detached mode, in an external browser at the server's /eed path. Messages posted by
 * the page arrive through the view's MessageReceived event and are routed by topic to handlers.
 * These handlers deserialize the payload and raise bus events or call the med-procurement handler.
 * WebReferencesProvider supplies the services and base URL that the constructor reads.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.Interfaces.WebViews;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.WebView;
using Costs.KeyValueLib;
using Costs.Licensing;
using Costs.NetUtils;
using Costs.Presentation.Controls;
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Controls.Messages;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Events;
using Costs.Presentation.Forms.НМЦК;
using Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба;
using Costs.Statistic;
using Costs.Tools;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;
using ICefBrowser = Costs.Presentation.Controls.CefBrowser.ICefBrowser;
using JsOkpdMessage = Costs.Presentation.Controls.Messages.JsOkpdMessage;

namespace Costs.Presentation.Forms.WebInstruments.WebView
{
    public class WebPresenter: BasePresenter
    {
        protected readonly IWebView Web;
        protected readonly WebViewStatisticsSender _statisticsSender;
        /// <summary>
        /// Read from the static connection settings and used only in detached mode, as the base of
        /// the external /eed address.
        /// </summary>
        private readonly Uri _serverUri;
        private readonly IЗакупкаИзНМЦКМедВебаHandler _закупкаИзНмцкМедВебаHandler;
        private readonly ICostsAuthService _costsAuthService;
        private readonly IUtilityService _utilityService;
        private readonly string _eeOnlineBaseUrl;
        /// <summary>
        /// The EEOnline base URL and the constructor's homeUri are joined by plain concatenation,
        /// with no separator inserted, so one of them must supply the slash.
        /// </summary>
        private readonly string _homeUri;
        private readonly WebViewInfo _webViewInfo;
        private readonly ILog _logger;
        private readonly IЗаказчикService _заказчикService;
        /// <summary>
        /// Chosen once at construction; it decides whether OpenUrl launches an external browser or
        /// shows the embedded tab.
        /// </summary>
        private readonly bool _detachedWeb;

        /// <summary>
        /// When set, this replaces the sign-in address that GetStartUri would otherwise build.
        /// </summary>
        public string StartUrl { get; set; }
        /// <summary>
        /// Starts empty; in both modes its contents are passed on only when at least one parameter
        /// was added.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection StartUrlQueryParameters { get; } =
            System.Web.HttpUtility.ParseQueryString(string.Empty);

        public WebPresenter(PresenterId id, IWebView view, string homeUri, IWebReferencesProvider webReferencesProvider, ILog logger,
            IЗаказчикService заказчикService, string statCategory, bool detachedWeb) : base(id, view)
        {
            _serverUri = ApplicationsConstants.ServerConnectonSetting.ServiceUrl;
            Web = view;
            _costsAuthService = webReferencesProvider.CostsAuthService;
            _utilityService = webReferencesProvider.UtilityService;
            _eeOnlineBaseUrl = webReferencesProvider.EEOnlineBaseUrl;
            _закупкаИзНмцкМедВебаHandler = webReferencesProvider.ЗакупкаИзНмцкМедВебаHandler;
            _homeUri = webReferencesProvider.EEOnlineBaseUrl + homeUri;
            // Looked up by the view's kind; it provides the initial title and the redirect address
            // used for sign-in.
            _webViewInfo = WebViewInfoRepository.Default.GetWebViewInfo(view.WebViewKind);
            _logger = logger;
            _заказчикService = заказчикService;
            _detachedWeb = detachedWeb;

            _statisticsSender = new WebViewStatisticsSender(statCategory);

            // The matching unsubscribe on Closed keeps a closed view from routing further page
            // messages into this presenter.
            Web.MessageReceived += CefBrowserControlOnMessageReceivedInnerHandler;
            Web.Title = _webViewInfo.Title;

            Web.Closed += (a, b) =>
            {
                Web.MessageReceived -= CefBrowserControlOnMessageReceivedInnerHandler;
            };
        }

        /// <summary>
        /// Failures in the license lookup or in authorization are logged and the page is opened
        /// anyway, so the user still gets the view, only without the license being saved first.
        /// </summary>
        public override void Run()
        {
            _statisticsSender.Send(WebViewStatisticActions.Run);
            try
            {
                var enrichedLicense = GetEnrichedLicense();

                if (enrichedLicense is null)
                    throw new Exception("Не найдена лицензия");

                // Blocks the calling thread until the save completes; running the call on the
                // thread pool keeps its continuation off the caller's context, and a failure
                // surfaces from Result wrapped in an AggregateException.
                var costsAuthUserModel = Task.Run(async () => await _costsAuthService.SaveOrUpdateEedLicense(enrichedLicense)).Result;

                if (costsAuthUserModel is null)
                    throw new Exception("Не удалось авторизовать пользователя");

                OpenUrl();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
                OpenUrl();
            }
        }

        public void OpenUrl()
        {
            // In detached mode the embedded view is closed and disposed before the external
            // address is built, so only the external browser remains.
            if (_detachedWeb)
            {
                Web.Close();
                Web.Dispose();

                var tender = new UriBuilder(_serverUri) { Path = "/eed" };
                var queryString = System.Web.HttpUtility.ParseQueryString("");
                queryString["session"] = GlobalFormObjects.SessionId;
                // The view kind is sent as its numeric enum value.
                queryString["view"] = ((int) Web.WebViewKind).ToString();
                if (StartUrlQueryParameters.Count > 0)
                {
                    // All start parameters travel as one encoded value; for example, a=1&b=2
                    // becomes the single parameter query holding that whole string.
                    queryString["query"] = StartUrlQueryParameters.ToString();
                }

                tender.Query = queryString.ToString();
                UrlHelper.OpenUrl(tender.Uri);
            }
            else
            {
                var startUri = GetStartUri();
                Web.OpenUrl(startUri, _homeUri);

                // UseDeferredLoad comes from the base presenter; when it is set, showing the tab
                // is left to other code.
                if (!UseDeferredLoad)
                {
                    Web.ShowInTab();
                }
            }
        }

        private string GetStartUri()
        {
            // An empty collection becomes null, so the builders receive no query rather than an
            // empty one.
            var startUrlQuery = StartUrlQueryParameters.Count == 0 ? null : StartUrlQueryParameters.ToString();
            if (!string.IsNullOrEmpty(StartUrl))
            {
                return WebViewStartUriBuilder.AppendQueryParameters(StartUrl, startUrlQuery);
            }
            // A missing license gives Guid.Empty as the user id in the sign-in address.
            var userId = _utilityService.GetLicenseInfo().License?.UserId ?? Guid.Empty;
            return WebViewStartUriBuilder.BuildEedSignInUri(_eeOnlineBaseUrl, userId, _webViewInfo.RedirectUri, startUrlQuery);
        }

        private License GetEnrichedLicense()
        {
            var license = _utilityService.GetLicenseInfo().License;
            // Only customers whose INN passes the checker and whose KPP is non-empty are kept, and
            // duplicates are removed by the concatenated INN and KPP. The list is written onto the
            // license object returned by the utility service.
            license.СписокРазрешенныхЗаказчиков = _заказчикService.GetAll().Where(x => ИННChecker.IsValid(x.ИНН) && !string.IsNullOrEmpty(x.КПП))
                .Select(s => new InnKppPair()
                {
                    Inn = s.ИНН,
                    Kpp = s.КПП
                }).Distinct(d => d.Inn + d.Kpp).ToList();
            return license;
        }

        /// <summary>
        /// Async void is required for an event handler, so every exception is caught here, logged
        /// with its full details and shown to the user rather than escaping onto the caller's
        /// context.
        /// </summary>
        private async void CefBrowserControlOnMessageReceivedInnerHandler(object sender, Js2NetMessage state)
        {
            try
            {
                await CefBrowserControlOnMessageReceived(state);
            }
            catch (Exception ex)
            {
                _logger.Error("Cef event exception \r\n{0}", ex);
                ExceptionDialog.ShowException(ex, "Ошибка в браузере");
            }
        }

        /// <summary>
        /// Returns true when the topic is recognised. A derived presenter can call this base method
        /// and handle its own topics when it gets false back. The default branch awaits a completed
        /// task only so that the method stays async.
        /// </summary>
        protected virtual async Task<bool> HandleJs2NetMessage(Js2NetMessage e)
        {
            switch (e.Topic)
            {
                case "LoadingStatus":
                    HandleLoadingTopic(e);
                    return true;
                case "webView":
                    HandleWebViewTopic(e);
                    return true;
                case "nmck":
                    HandleNmckTopic(e);
                    return true;
                case "okpd":
                    HandleOkpdTopic(e);
                    return true;
                case "nmck-med":
                    HandleNmckMedTopic(e);
                    return true;
                case "order-log":
                    HandleПланированиеЗакупкиTopic(e);
                    return true;
                case "suppliers":
                    HandleSuppliersTopic(e);
                    return true;
                case "order-log-nmck":
                    HandleNmckOrderTopic(e);
                    return true;
                default:
                    await Task.CompletedTask;
                    return false;
            }
        }

        private async Task CefBrowserControlOnMessageReceived(Js2NetMessage e)
        {
            // The handled flag is discarded here; only the derived override can act on it.
            await HandleJs2NetMessage(e);
        }

        private void HandleLoadingTopic(Js2NetMessage e)
        {
            var message = e.ToObject<JsLoadingStatusMessage>();
            // A message whose Loaded value is false is ignored, so OnLoadedSuccess runs only after
            // a successful load report.
            if (message.Loaded)
            {
                OnLoadedSuccess();
            }
        }

        private void HandleWebViewTopic(Js2NetMessage e)
        {
            if (JsWebViewTitleMessageParser.TryGetTitle(e, out var title))
            {
                Web.Title = title;
            }
        }


        private void HandleOkpdTopic(Js2NetMessage e)
        {
            var message = e.ToObject<JsOkpdMessage>();
            // Only the openSearchDocs action is acted on; every other action of this topic is
            // dropped.
            if (message.Action != "openSearchDocs") return;
            
            // The okpd token chooses between the two classifiers. If the token is missing or holds
            // neither value, both flags stay false, and the code may be null.
            var isFromOkpd = string.Equals(message.Data.SelectToken("okpd")?.Value<string>(), "ОКПД2");
            var isFromKtru = string.Equals(message.Data.SelectToken("okpd")?.Value<string>(), "КТРУ");
            var code = message.Data.SelectToken("code")?.Value<string>();
            var ev = new ОткрытьПоискДокументацииBusEvent()
            {
                IsFromOkpd = isFromOkpd,
                IsFromKtru = isFromKtru,
                Code = code
            };
            GlobalFormObjects.EventBus.Raise(ev);
        }

        private void HandleNmckTopic(Js2NetMessage e)
        {
            var message = e.ToObject<JsNmckMessage>();
            if (message.Action != "createZakupka") return;
            // The payload is turned back into text and then deserialized into the strongly typed
            // store model before it is raised on the event bus.
            var takp = JsonConvert.DeserializeObject<NmckStoreModel>(message.Data.ToString());
            var eventArgs = new СоздатьЗакупкуИзНмцкАРBusEvent {Model = takp};
            GlobalFormObjects.EventBus.Raise(eventArgs);
        }

        private void HandleNmckOrderTopic(Js2NetMessage e)
        {
            var message = e.ToObject<JsNmckMessage>();
            if (message.Action != "createZakupka") return;
            // Only the preparation and calculation parts of the deserialized model are passed on
            // in the bus event.
            var takp = JsonConvert.DeserializeObject<NmckOrderStoreModel>(message.Data.ToString());
            var eventArgs = new СоздатьЗакупкуИзПланированияЗакупкиBusEvent
            {
                ProcurementPreparation = takp.ProcurementPreparation,
                Calculation = takp.NmckCalculation
            };
            GlobalFormObjects.EventBus.Raise(eventArgs);
        }

        private void HandleNmckMedTopic(Js2NetMessage e)
        {
            var message = e.ToObject<JsNmckMessage>();
            if (message.Action != "createZakupka") return;
            var takp = JsonConvert.DeserializeObject<NmckMedStoreModel>(message.Data.ToString());
            // Unlike the other creation topics, this one calls the injected handler directly
            // instead of raising a bus event.
            _закупкаИзНмцкМедВебаHandler.CreateНМЦКМед(takp);
        }

        private void HandleПланированиеЗакупкиTopic(Js2NetMessage e)
        {
            // The order-log and order-log-nmck topics are therefore processed identically.
            HandleNmckOrderTopic(e);
        }

        private void HandleSuppliersTopic(Js2NetMessage e)
        {
            var message = e.ToObject<JsNmckMessage>();
            // Only requestKp is handled; the emailUrl field of the payload is forwarded in a bus
            // event.
            if (message.Action != "requestKp") return;
            
            var emailUrl = message.Data["emailUrl"].ToObject<string>();
            var eventArgs = new ЗапроситьКпBusEvent {EmailUrl = emailUrl};
            GlobalFormObjects.EventBus.Raise(eventArgs);
        }

        /// <summary>
        /// Each method forwards its event unchanged to Statistics.Event, so the method name matters
        /// only at the call site.
        /// </summary>
        protected static class StatisticsEvents
        {
            public static void Transfer(StatisticsEventBase eventClass)
            {
                Costs.Statistic.Statistics.Event(eventClass);
            }

            public static void Return(StatisticsEventBase eventClass)
            {
                Costs.Statistic.Statistics.Event(eventClass);
            }

            public static void Refresh(StatisticsEventBase eventClass)
            {
                Costs.Statistic.Statistics.Event(eventClass);
            }

            public static void Home(StatisticsEventBase eventClass)
            {
                Costs.Statistic.Statistics.Event(eventClass);
            }

            public static void Backward(StatisticsEventBase eventClass)
            {
                Costs.Statistic.Statistics.Event(eventClass);
            }

            public static void Run(StatisticsEventBase eventClass)
            {
                Costs.Statistic.Statistics.Event(eventClass);
            }
        }

        /// <summary>
        /// Virtual so that derived presenters can change what is sent to the page once it reports
        /// that it has loaded.
        /// </summary>
        protected virtual void OnLoadedSuccess()
        {
            Web.SendMessage("okpd", new { disableSideactionsRedirects = true });
            Web.SendMessage("carrotQuest", new { disable = true });
        }
    }

    public class WebReferencesProvider: IWebReferencesProvider
    {
        public IЗакупкаИзНМЦКМедВебаHandler ЗакупкаИзНмцкМедВебаHandler { get; }
        public ICostsAuthService CostsAuthService { get; }
        public IUtilityService UtilityService { get; }
        public string EEOnlineBaseUrl { get; }

        public WebReferencesProvider(IЗакупкаИзНМЦКМедВебаHandler закупкаИзНмцкМедВебаHandler,
            ICostsAuthService costsAuthService, IUtilityService utilityService)
        {
            ЗакупкаИзНмцкМедВебаHandler = закупкаИзНмцкМедВебаHandler;
            CostsAuthService = costsAuthService;
            UtilityService = utilityService;
            // The base URL is fetched once, at construction, and every presenter built from this
            // provider reuses it.
            EEOnlineBaseUrl = utilityService.GetEeoBaseUrl();
        }
    }
}
