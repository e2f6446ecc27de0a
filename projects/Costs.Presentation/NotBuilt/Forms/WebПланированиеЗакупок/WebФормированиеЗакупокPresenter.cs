/*
 * Presenter for the procurement-formation web page, with app path /app/orders-log, redirect path
 * /orders-log and statistics key "WebПланированиеЗакупки". It adds nothing to WebPresenter except
 * keeping a typed reference to its view.
 */
using Costs.Domain.Interfaces;
using Costs.Presentation.Forms.WebView;
using CefSharp;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebПланированиеЗакупок
{
    public class WebФормированиеЗакупокPresenter : WebPresenter
    {
	    private readonly IWebФормированиеЗакупокView _view;
	    private readonly string _faultStartUri;
	    
        public WebФормированиеЗакупокPresenter(PresenterId id, 
            IWebФормированиеЗакупокView view,
            IWebReferencesProvider webReferencesProvider,
            ILog logger,
            IЗаказчикService заказчикService) :
            base(id,
                view,
                "/app/orders-log",
                "/orders-log",
                webReferencesProvider, logger, заказчикService, "WebПланированиеЗакупки")
        {
	        _view = view;
		}

	}
}
