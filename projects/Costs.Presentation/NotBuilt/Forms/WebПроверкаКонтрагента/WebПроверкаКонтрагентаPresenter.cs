/*
 * Presenter for the counterparty check web page. It only configures WebPresenter with the app
 * path, the redirect path and a statistics key taken from the namespace name. It accepts any
 * IWebView.
 */
using Costs.Presentation.Forms.WebView;
using Costs.Domain.Interfaces;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebПроверкаКонтрагента
{
    public class WebПроверкаКонтрагентаPresenter : WebPresenter
    {
        public WebПроверкаКонтрагентаPresenter(PresenterId id, 
            IWebView view,
            IWebReferencesProvider webReferencesProvider,
            ILog logger,
            IЗаказчикService заказчикService) :
            base(id,
                view,
                "/app/check-supplier",
                "check-supplier",
                webReferencesProvider, logger, заказчикService, nameof(WebПроверкаКонтрагента))
		{
		}
	}
}
