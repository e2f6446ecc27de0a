/*
 * Opens the supplier check page at "/app/check-supplier". All behaviour comes from WebPresenter.
 */
using System;
using Costs.Domain.Interfaces;
using Costs.Domain.WebView;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebInstruments.WebПроверкаКонтрагента
{
    public class WebПроверкаКонтрагентаPresenter : WebPresenter
    {
        /// <summary>
        /// The constructor only passes the route and the name "WebПроверкаКонтрагента" to the base,
        /// and stores nothing itself.
        /// </summary>
        public WebПроверкаКонтрагентаPresenter([NotNull] PresenterId id, [NotNull] IWebView view, [NotNull] IWebReferencesProvider webReferencesProvider,
            [NotNull] Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕИСPresenterCreator, [NotNull] ILog logger, [NotNull] IЗаказчикService заказчикService, bool detachedWeb)
            : base(id, view, "/app/check-supplier", webReferencesProvider,
                    logger, заказчикService, "WebПроверкаКонтрагента", detachedWeb)
        {
        }
    }
}
