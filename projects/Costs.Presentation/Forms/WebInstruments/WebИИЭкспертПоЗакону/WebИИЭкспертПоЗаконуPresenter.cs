/*
 * Configures the shared WebPresenter base for a single web page at the relative path "/app/ai",
 * under the name "WebИИЭкспертПоЗакону" and with the caller's detachedWeb flag. It also keeps the
 * view typed as its own interface. There is no extra message handling or fallback logic here.
 */
using System;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebInstruments.WebView;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Domain.Interfaces;

namespace Costs.Presentation.Forms.WebInstruments.WebИИЭкспертПоЗакону
{
    public class WebИИЭкспертПоЗаконуPresenter : WebPresenter
    {
        public WebИИЭкспертПоЗаконуPresenter(
            PresenterId id,
            IWebИИЭкспертПоЗаконуView view,
            IWebReferencesProvider webReferencesProvider,
            Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕИСPresenterCreator,
            ILog logger,
            IЗаказчикService заказчикService,
            bool detachedWeb)
            : base(id, view, "/app/ai", webReferencesProvider, logger, заказчикService, "WebИИЭкспертПоЗакону", detachedWeb)
        {
            _view = view;
        }

        private readonly IWebИИЭкспертПоЗаконуView _view;
        private readonly string _faultStartUri;
    }
}
