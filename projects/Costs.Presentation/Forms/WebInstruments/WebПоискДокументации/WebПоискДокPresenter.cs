/*
 * Hosts the procurement documentation search at "/app/purchases-docs". It takes an optional
 * filter. A non-empty ОКПД2ИлиКТРУ in that filter becomes the start query parameter
 * "searchString", so the page opens already searched. The return button, or the ОтключитьВеб
 * setting on Shown, runs the old documentation search presenter with the same filter. In the
 * ОтключитьВеб case the web view is also closed.
 */
using System;
using Costs.Controls;
using Costs.Domain.Interfaces;
using Costs.Domain.WebView;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebInstruments.WebПоискДокументации
{
    public class WebПоискДокPresenter : WebPresenter
    {
        private readonly IWebПоискДокView view;
        private readonly Func<ПоискДокументацииВЕисФильтр, IRunable> _старыйПоискДокументацииВЕисPresenterCreator;
        /// <summary>
        /// Never null after construction, so the return path always has a filter to pass on.
        /// </summary>
        private readonly ПоискДокументацииВЕисФильтр _поискТзФильтр;

        public WebПоискДокPresenter([NotNull] PresenterId id, [NotNull] IWebПоискДокView view, [NotNull] Func<ПоискДокументацииВЕисФильтр, IRunable> старыйПоискДокументацииВЕисPresenterCreator,
            [NotNull] IWebReferencesProvider webReferencesProvider, [NotNull] ILog logger, [NotNull] IЗаказчикService заказчикService, bool detachedWeb,
            ПоискДокументацииВЕисФильтр поискТзФильтр = null)
            : base(id, view, "/app/purchases-docs", webReferencesProvider,
                    logger, заказчикService, "WebПоискДок", detachedWeb)
        {
            this.view = view;
            _старыйПоискДокументацииВЕисPresenterCreator = старыйПоискДокументацииВЕисPresenterCreator;
            this.view.ВернутьсяКСтаройВерсии += View_ВернутьсяКСтаройВерсииНмцкClicked;

            this.view.Shown += ((a, b) =>
            {
                if (GlobalFormObjects.ClientSettings.ОтключитьВеб)
                {
                    // The old search starts first, and the web view closes after it.
                    View_ВернутьсяКСтаройВерсииНмцкClicked(this, EventArgs.Empty);
                    view.Close();
                }
            });

            // A null argument becomes an empty filter, whose ОКПД2ИлиКТРУ is empty, so no query
            // parameter is added.
            _поискТзФильтр = поискТзФильтр ?? new ПоискДокументацииВЕисФильтр();
            if (!string.IsNullOrEmpty(_поискТзФильтр.ОКПД2ИлиКТРУ))
            {
                // Stored in the base's StartUrlQueryParameters before any run, so it takes part in
                // the first page load.
                StartUrlQueryParameters["searchString"] = _поискТзФильтр.ОКПД2ИлиКТРУ;
            }
        }

        private void View_ВернутьсяКСтаройВерсииНмцкClicked(object sender, EventArgs e)
        {
            _statisticsSender.Send(WebViewStatisticActions.Return, "ДОК");
            // Each return builds a new old-version presenter, passing it the same filter object.
            _старыйПоискДокументацииВЕисPresenterCreator(_поискТзФильтр).Run();
        }
    }
}
