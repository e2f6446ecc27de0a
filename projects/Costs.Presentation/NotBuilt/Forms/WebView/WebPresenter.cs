/*
 * Opens a web page in a view and turns messages from that page into actions in the desktop
 * application. Run first saves the license, with its list of allowed customers, then builds the
 * start address and hands it to the view together with the home address. Page messages arrive
 * through the view's MessageReceived event. They are routed by topic to handlers that deserialize
 * the payload and call the matching procurement handler or open a mail link, and the page gets
 * settings once it reports being loaded.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Avira.FileDownloader;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain.Interfaces;
using Costs.Licensing;
using Costs.Presentation.Controls;
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Controls.Messages;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба;
using Costs.Statistic;
using Costs.Tools;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebView
{
	public class WebPresenter: BasePresenter
	{
		protected readonly IWebView View;
		protected readonly WebViewStatisticsSender _statisticsSender;

		public string StartUrl { get; set; }
		public string StartUrlQueryString { get; set; }
		
		private readonly IЗакупкаИзНМЦКВебаHandler _закупкаИзНмцкВебаHandler;
		private readonly ICostsAuthService _costsAuthService;
		private readonly IUtilityService _utilityService;
		private readonly string _eeOnlineBaseUrl;
		private readonly IЗакупкаИзНМЦКМедВебаHandler _закупкаИзНмцкМедВебаHandler;
		private readonly IЗакупкаИзФормированиеЗакупкиHandler _закупкаИзПланированияЗакупкиHandler;
		/// <summary>
		/// The full home address is the base web address followed by the homeUri argument; the view
		/// compares against it to disable Back.
		/// </summary>
		private readonly string _homeUri;
		private readonly string _redirectUri;
		private readonly ILog _logger;
		private readonly IЗаказчикService _заказчикService;

		public WebPresenter(PresenterId id, IWebView view, string homeUri, string redirectUri, IWebReferencesProvider webReferencesProvider, ILog logger, IЗаказчикService заказчикService, string statCategory)
			:base(id, view)
		{
			View = view;
			_закупкаИзНмцкВебаHandler = webReferencesProvider.ЗакупкаИзНмцкВебаHandler;
			_costsAuthService = webReferencesProvider.CostsAuthService;
			_utilityService = webReferencesProvider.UtilityService;
			_eeOnlineBaseUrl = webReferencesProvider.EEOnlineBaseUrl;
			_закупкаИзНмцкМедВебаHandler = webReferencesProvider.ЗакупкаИзНмцкМедВебаHandler;
			_закупкаИзПланированияЗакупкиHandler = webReferencesProvider.ЗакупкаИзПланированияЗакупкиHandler;
			_homeUri = webReferencesProvider.EEOnlineBaseUrl + homeUri;
			_redirectUri = redirectUri;
			_logger = logger;
			_заказчикService = заказчикService;
			_statisticsSender = new WebViewStatisticsSender(statCategory);
			
			// The subscription is removed when the view closes, so a closed view stops routing
			// page messages here.
			View.MessageReceived += CefBrowserControlOnMessageReceivedInnerHandler;
			View.Closed += (a, b) =>
			{
				View.MessageReceived -= CefBrowserControlOnMessageReceivedInnerHandler;
			};
		}

		public override void Run()
		{
			_statisticsSender.Send(WebViewStatisticActions.Run, null);
			
			try
			{
				// This blocks on the async save. If the save or GetLicense throws, the message is
				// logged and the page is opened anyway.
				_costsAuthService.SaveOrUpdateEedLicense(GetLicense()).GetAwaiter().GetResult();
				
				OpenUrl();
			}
			catch (Exception e)
			{
				_logger.Error(e.Message);
				OpenUrl();
			}
		}

		public void OpenUrl()
		{
			var UserId = _utilityService.GetLicenseInfo().License.UserId;
			// The default address is the sign-in path built from the user id with the N format
			// specifier, with header and menu hidden and the redirect target appended as given.
			var url = _eeOnlineBaseUrl + $"/app/signin/eed{UserId:N}?headerHidden=1&mainMenuHidden=1&redirectUri=" + _redirectUri;
			// A non-empty StartUrl replaces the default entirely, and the query string is appended
			// to whichever address remains; for StartUrl S and query string Q the view opens S
			// followed by Q.
			if (!string.IsNullOrEmpty(StartUrl))
			{
				url = StartUrl;
			}
			if (!string.IsNullOrEmpty(StartUrlQueryString))
			{
				url += StartUrlQueryString;
			}

			View.OpenUrl(url, _homeUri);
			
			// With deferred load, the tab is not shown here.
			if (!UseDeferredLoad)
			{
				View.ShowInTab();
			}
		}

		private License GetLicense()
		{
			var license = _utilityService.GetLicenseInfo().License;

			// This mutates the license object returned by the utility service. It keeps customers
			// whose ИНН passes the checker and whose КПП is non-empty, then deduplicates the pairs
			// on the concatenated ИНН and КПП text.
			license.СписокРазрешенныхЗаказчиков = _заказчикService.GetAll().Where(x => ИННChecker.IsValid(x.ИНН) && !string.IsNullOrEmpty(x.КПП))
				.Select(s => new InnKppPair { Inn = s.ИНН, Kpp = s.КПП })
				.Distinct(d => d.Inn + d.Kpp)
				.ToList();

			return license;
		}

		/// <summary>
		/// The method is async void so it can serve as an event handler. The catch keeps failures
		/// from topic handlers inside it, logging them and showing an error dialog instead.
		/// </summary>
		private async void CefBrowserControlOnMessageReceivedInnerHandler(object sender, Js2NetMessage state)
		{
			try
			{
				var e = state;
				await CefBrowserControlOnMessageReceived(e);
			}
			catch (Exception ex)
			{
				_logger.Error("Cef event exception \r\n{0}", ex);
				ExceptionDialog.ShowException(ex, "Ошибка в браузере");
			}
		}

		/// <summary>
		/// Virtual so derived presenters can route more topics; any topic not listed falls to the
		/// default branch and is ignored.
		/// </summary>
		public virtual async Task CefBrowserControlOnMessageReceived(Js2NetMessage e)
		{
			switch (e.Topic)
			{
				case "LoadingStatus":
					HandleLoadingTopic(e);
					break;
				case "nmck":
					HandleNmckTopic(e);
					break;
				case "nmck-med":
					HandleNmckMedTopic(e);
					break;
				case "order-log":
					HandleПланированиеЗакупкиTopic(e);
					break;
				case "suppliers":
					HandleSuppliersTopic(e);
					break;
				case "order-log-nmck":
					HandleNmckOrderTopic(e);
					break;
				default:
					await Task.Delay(1);
					break;
			}
		}

		protected void HandleLoadingTopic(Js2NetMessage e)
		{
			var loadingStatus = e.ToObject<JsLoadingStatusMessage>();
			if (loadingStatus.Loaded)
			{
				OnLoadedSuccess();
			}
		}

		private void HandleNmckTopic(Js2NetMessage e)
		{
			var model = e.ToObject<JsNmckMessage>();
			// Only the createZakupka action is handled; other actions on this topic are ignored.
			if (model.Action != "createZakupka") return;

			var nmckStoreModel = JsonConvert.DeserializeObject<NmckStoreModel>(model.Data.ToString());
			
			_закупкаИзНмцкВебаHandler.CreateНМЦКАнализРынка(nmckStoreModel);
		}

		private void HandleNmckOrderTopic(Js2NetMessage e)
		{
			var model = e.ToObject<JsNmckMessage>();
			if (model.Action != "createZakupka") return;

			var nmckOrderStoreModel = JsonConvert.DeserializeObject<NmckOrderStoreModel>(model.Data.ToString());
			
			_закупкаИзПланированияЗакупкиHandler.CreateFromНмцк(nmckOrderStoreModel.ProcurementPreparation, nmckOrderStoreModel.NmckCalculation);
		}

		private void HandleNmckMedTopic(Js2NetMessage e)
		{
			var model = e.ToObject<JsNmckMessage>();
			if (model.Action != "createZakupka") return;

			var nmckMedStoreModel = JsonConvert.DeserializeObject<NmckMedStoreModel>(model.Data.ToString());
			
			_закупкаИзНмцкМедВебаHandler.CreateНМЦКМед(nmckMedStoreModel);
		}

		private void HandleПланированиеЗакупкиTopic(Js2NetMessage e)
		{
			var model = e.ToObject<JsNmckMessage>();
			if (model.Action != "createZakupka") return;

			// Unlike the other procurement topics, only the procurementPreparation member of Data
			// is deserialized.
			var procurementPreparationFullModel = JsonConvert.DeserializeObject<ProcurementPreparationFullModel>(model.Data["procurementPreparation"].ToString());
			
			_закупкаИзПланированияЗакупкиHandler.Create(procurementPreparationFullModel);
		}

		private void HandleSuppliersTopic(Js2NetMessage e)
		{
			var model = e.ToObject<JsNmckMessage>();
			if (model.Action != "requestKp") return;

			var emailUrl = model.Data["emailUrl"].ToObject<string>();
			// Only absolute mailto, http or https addresses reach Process.Start; a relative path
			// or any other scheme is dropped silently.
			if (!Uri.TryCreate(emailUrl, UriKind.Absolute, out var uri)
				|| (uri.Scheme != Uri.UriSchemeMailto && uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
				return;

			Process.Start(emailUrl);
		}
		
		protected virtual void OnLoadedSuccess()
		{
			// This runs only after the page reports Loaded, so the page is ready to receive these
			// settings.
			View.SendMessage("okpd",new {disableSideactionsRedirects=true});
			View.SendMessage("carrotQuest", new {disable= true});
		}
		
		/// <summary>
		/// Every method forwards its event to Statistics.Event unchanged; the names only mark the
		/// call site.
		/// </summary>
		protected static class StatisticsEvents
		{
			public static void Transfer(StatisticsEventBase eventClass)
			{
				Statistics.Event(eventClass);
			}

			public static void Return(StatisticsEventBase eventClass)
			{
				Statistics.Event(eventClass);
			}
			
			public static void Refresh(StatisticsEventBase eventClass)
			{
				Statistics.Event(eventClass);
			}

			public static void Home(StatisticsEventBase eventClass)
			{
				Statistics.Event(eventClass);
			}

			public static void Backward(StatisticsEventBase eventClass)
			{
				Statistics.Event(eventClass);
			}
			
			public static void Run(StatisticsEventBase eventClass)
			{
				Statistics.Event(eventClass);
			}
		}
	}
}
