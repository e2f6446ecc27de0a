/*
 * Opens the "/app/sum-words-vat" page under the name "WebСуммаПрописьюИндс". All page handling
 * comes from WebPresenter, and the constructor only supplies the route and name.
 */
using Costs.Domain.WebView;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebInstruments.WebСуммаПрописьюИндс
{
    public class WebСуммаПрописьюИндсPresenter : WebPresenter
    {
        public WebСуммаПрописьюИндсPresenter([NotNull] PresenterId id, [NotNull] IWebView view, [NotNull] IWebReferencesProvider webReferencesProvider, [NotNull] ILog logger,
            [NotNull] Domain.Interfaces.IЗаказчикService заказчикService, bool detachedWeb) 
            : base(id, view, "/app/sum-words-vat", webReferencesProvider, logger, заказчикService, "WebСуммаПрописьюИндс", detachedWeb)
        {
        }
    }
}
