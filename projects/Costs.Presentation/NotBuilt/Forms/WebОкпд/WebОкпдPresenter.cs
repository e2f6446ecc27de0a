/*
 * Presenter for the OKPD2/KTRU classifier web page. From the page's script messages it handles
 * only the "okpd" topic. For the "openSearchDocs" action it reads the classifier type and code and
 * opens a documentation search filtered by that code. Two return buttons each log a Return
 * statistic and run a new instance of the older OKPD2 or KTRU dictionary presenter from their
 * factories.
 */
using System.Threading.Tasks;
using Costs.Presentation.Controls.Messages;
using Mirivex.Clr;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.WebView;
using CefSharp;
using Costs.Domain.Interfaces;
using Mirivex.Presentation;
using System;
using Newtonsoft.Json.Linq;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebОкпд
{
	public class WebОкпдPresenter : WebPresenter
	{
		private readonly IWebОкпдView _view;
		private readonly Func<КлассификаторPresenter> _oldКтруRunnerCreator;
		private readonly Func<КлассификаторPresenter> _oldОкпдRunnerCreator;
		private readonly string _faultStartUri;
		/// <summary>
		/// Builds the documentation search runner from a filter. Each openSearchDocs message gets a
		/// new runner.
		/// </summary>
		private readonly Func<ПоискТзФильтр, IRunable> _поискТЗвЕИСPresenterCreator;

		public WebОкпдPresenter(PresenterId id, IWebОкпдView view, Func<КлассификаторPresenter> oldКтруRunnerCreator, Func<КлассификаторPresenter> oldОкпдRunnerCreator
                                , IWebReferencesProvider webReferencesProvider, ILog logger
                                , IЗаказчикService заказчикService, Func<ПоискТзФильтр, IRunable> поискТЗвЕИСPresenterCreator): 
                                base(id, 
                                    view, 
                                    "/app/okpd2",
                                    "/okpd2", 
                                    webReferencesProvider, logger, заказчикService, "WebOkpd")
		{
			_view = view;
			_oldКтруRunnerCreator = oldКтруRunnerCreator;
			_oldОкпдRunnerCreator = oldОкпдRunnerCreator;
			_поискТЗвЕИСPresenterCreator = поискТЗвЕИСPresenterCreator;
			_view.ВернутьсяКСтаройВерсииОкпдClicked += View_ВернутьсяКСтаройВерсииОкпдClicked;
			_view.ВернутьсяКСтаройВерсииКтруClicked += View_ВернутьсяКСтаройВерсииКтруClicked;
			
			// A sign-in URL with the header and main menu hidden, which then redirects to /okpd2.
			_faultStartUri = webReferencesProvider.EEOnlineBaseUrl + "/app/signin/SIGNIN_TOKEN_PLACEHOLDER" + 
			    "?headerHidden=1&mainMenuHidden=1&redirectUri=/okpd2";
		}
		
		/// <summary>
		/// Contains no await, so the work runs synchronously and the returned task is already
		/// complete. Messages on any other topic are ignored.
		/// </summary>
		public override async Task CefBrowserControlOnMessageReceived(Js2NetMessage e)
		{
			if(e.Topic != "okpd") return;

			HandleOkpdTopic(e);
		}

		private void HandleOkpdTopic(Js2NetMessage e)
		{
			var msg = e.ToObject<JsOkpdMessage>();
			
			if(msg.Action != "openSearchDocs")
				return;

			// Ordinal, exact comparison, so a missing "okpd" token or any other value leaves both
			// flags false.
			var isOkpdSearch = String.Equals(msg.Data.SelectToken("okpd")?.Value<string>(), "ОКПД2");
			var isKtruSearch = String.Equals(msg.Data.SelectToken("okpd")?.Value<string>(), "КТРУ");
			
			var code = msg.Data.SelectToken("code")?.Value<string>();
			
			// The code goes only into the field that matches the type. For example, okpd "КТРУ"
			// with code "X" gives КТРУ = "X" and ОКПД2 = null. An unrecognised type still runs the
			// search, with both fields null.
			_поискТЗвЕИСPresenterCreator(new ПоискТзФильтр
			{
				ОКПД2 = isOkpdSearch ? code : null,
				КТРУ = isKtruSearch ? code : null
			}).Run();
		}

		private void View_ВернутьсяКСтаройВерсииОкпдClicked(object sender, EventArgs e)
		{
			_statisticsSender.Send(WebViewStatisticActions.Return, "ОКПД2");
			// A new old-form presenter is made on each click; the KTRU handler below does the
			// same.
			_oldОкпдRunnerCreator().RunAsDictionary();
		}

		private void View_ВернутьсяКСтаройВерсииКтруClicked(object sender, EventArgs e)
		{
			_statisticsSender.Send(WebViewStatisticActions.Return, "КТРУ");
			_oldКтруRunnerCreator().RunAsDictionary();
		}
	}
}
