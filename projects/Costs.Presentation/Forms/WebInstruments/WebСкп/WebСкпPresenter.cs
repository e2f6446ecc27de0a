/*
 * Opens the "/app/skp" page under the name "WebSkp". Loading and messaging are left to
 * WebPresenter.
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

namespace Costs.Presentation.Forms.WebInstruments.WebСкп
{
    public class WebСкпPresenter : WebPresenter
    {
        private readonly IWebСкпView view;

        /// <summary>
        /// Keeps the typed view, but adds no handlers and no overrides beyond what the base
        /// constructor sets up.
        /// </summary>
        public WebСкпPresenter([NotNull] PresenterId id, [NotNull] IWebСкпView view, [NotNull] IWebReferencesProvider webReferencesProvider,
            [NotNull] Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕИСPresenterCreator, [NotNull] ILog logger, [NotNull] IЗаказчикService заказчикService, bool detachedWeb)
            : base(id, view, "/app/skp", webReferencesProvider,
                    logger, заказчикService, "WebSkp", detachedWeb)
        {
            this.view = view;
        }
    }
}
