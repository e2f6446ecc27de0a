/*
 * Presenter for the СКП web page. The app path is fixed, but the caller supplies the redirect
 * path, so the same presenter can open different sections of the page.
 */
using Costs.Presentation.Forms.WebView;
using Costs.Domain.Interfaces;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebСкп
{
	public class WebСкпPresenter : WebPresenter
	{
		private readonly IWebСкпView view;

	    public WebСкпPresenter(PresenterId id, 
            IWebСкпView view,
            string redirectUri,
            IWebReferencesProvider webReferencesProvider,
	        ILog logger,
            IЗаказчикService заказчикService) :
            base(id,
                view,
                "/app/skp",
                redirectUri,
	            webReferencesProvider, logger, заказчикService, "WebSkp")
	    {
	        this.view = view;
        }
	}
}
