/*
 * Hosts the ОКПД2 classifier web form at "/app/okpd2". It intercepts page messages with topic
 * "okpd" and action "openRuCard". For those it opens the relative "/app/ru/" URL they carry in a
 * new tab, prefixed with the EE online base URL, using the view's tab factory and activation. All
 * other messages go to the base handler. Two view buttons record a return statistic and run a
 * fresh old-version classifier presenter, one for ОКПД2 and one for КТРУ.
 */
using System;
using System.Threading.Tasks;
using Costs.Domain.Interfaces;
using Costs.Domain.WebView;
using Costs.ClientApi.Interfaces.WebViews;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebInstruments.WebView;
using CefSharp;
using JetBrains.Annotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebInstruments.WebОкпд
{
    public class WebОкпдPresenter : WebPresenter
    {
        private readonly IWebОкпдView _view;
        private readonly Func<КлассификаторPresenter> _oldКтруRunnerCreator;
        private readonly Func<КлассификаторPresenter> _oldОкпдRunnerCreator;
        /// <summary>
        /// Read once in the constructor and reused for every opened card.
        /// </summary>
        private readonly string _eeOnlineBaseUrl;

        public WebОкпдPresenter([NotNull] PresenterId id, [NotNull] IWebОкпдView view, [NotNull] Func<КлассификаторPresenter> oldКтруRunnerCreator,
            [NotNull] Func<КлассификаторPresenter> oldОкпдRunnerCreator, [NotNull] IWebReferencesProvider webReferencesProvider, [NotNull] ILog logger,
                [NotNull] IЗаказчикService заказчикService, bool detachedWeb)
            : base(id, view, "/app/okpd2", webReferencesProvider, logger, заказчикService, "WebOkpd", detachedWeb)
        {
            _view = view;
            _oldКтруRunnerCreator = oldКтруRunnerCreator;
            _oldОкпдRunnerCreator = oldОкпдRunnerCreator;
            _eeOnlineBaseUrl = webReferencesProvider.EEOnlineBaseUrl;

            _view.ВернутьсяКСтаройВерсииОкпдClicked += View_ВернутьсяКСтаройВерсииОкпдClicked;
            _view.ВернутьсяКСтаройВерсииКтруClicked += View_ВернутьсяКСтаройВерсииКтруClicked;
        }

        protected override async Task<bool> HandleJs2NetMessage(Js2NetMessage e)
        {
            // Messages with topic "okpd" but another action fall through to the base handler.
            if (e.Topic == "okpd")
            {
                var msg = e.ToObject<JsOkpdMessage>();
                if (msg.Action == "openRuCard")
                {
                    OpenRuCard(msg);
                    // Returns true without calling the base handler for this message.
                    return true;
                }
            }

            return await base.HandleJs2NetMessage(e);
        }

        private void OpenRuCard(JsOkpdMessage msg)
        {
            // SelectToken gives null when "url" is absent, so url is null and the check below
            // returns.
            var url = msg.Data.SelectToken("url")?.Value<string>();
            // Only relative paths are accepted, matched case-sensitively, so an absolute URL or
            // "/App/ru/..." is ignored. The lifespan handler instead checks absolute URLs and
            // ignores case.
            if (string.IsNullOrWhiteSpace(url) || !url.StartsWith("/app/ru/"))
                return;

            var webPresenter = _view.CreateWebPresenterForNewTab();
            // TrimEnd drops every trailing slash from the base. For example, "base/" with
            // "/app/ru/5" gives "base/app/ru/5" and not a double slash.
            webPresenter.StartUrl = $"{_eeOnlineBaseUrl.TrimEnd('/')}{url}";
            webPresenter.Run();
            _view.ActivateWebPresenterForNewTab(webPresenter);
        }

        private void View_ВернутьсяКСтаройВерсииОкпдClicked(object sender, EventArgs e)
        {
            _statisticsSender.Send(WebViewStatisticActions.Return, "ОКПД2");
            // Each click builds a new classifier presenter and runs it as a dictionary with a null
            // argument.
            _oldОкпдRunnerCreator().RunAsDictionary(null);
        }

        private void View_ВернутьсяКСтаройВерсииКтруClicked(object sender, EventArgs e)
        {
            _statisticsSender.Send(WebViewStatisticActions.Return, "КТРУ");
            _oldКтруRunnerCreator().RunAsDictionary(null);
        }
    }
}
