using System;
using Costs.Domain.Interfaces;
using Costs.Domain.WebView;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок
{
    /// <summary>
    /// The web "procurement forming" tool: the orders log page of the web service, under the "WebПланированиеЗакупки"
    /// statistics name. The documentation-search creator is accepted like the other web tools take it.
    /// </summary>
    public class WebФормированиеЗакупокPresenter : WebPresenter
    {
        public WebФормированиеЗакупокPresenter([NotNull] PresenterId id, [NotNull] IWebФормированиеЗакупокView view,
            [NotNull] IWebReferencesProvider webReferencesProvider,
            [NotNull] Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕИСPresenterCreator, [NotNull] ILog logger,
            [NotNull] IЗаказчикService заказчикService, bool detachedWeb)
            : base(id, view, "/app/orders-log", webReferencesProvider, logger, заказчикService, "WebПланированиеЗакупки", detachedWeb)
        {
        }
    }
}
