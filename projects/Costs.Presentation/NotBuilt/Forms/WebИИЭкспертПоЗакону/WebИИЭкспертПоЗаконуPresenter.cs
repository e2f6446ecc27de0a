/*
 * Presenter for the AI law-expert web form. It passes the base WebPresenter the view, the app path
 * "/app/ai", the web path "/ai", the services and the web-view type name, and keeps the view typed
 * as its own interface.
 */
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.WebView;
using Mirivex.UICommon;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.WebИИЭкспертПоЗакону
{
	public class WebИИЭкспертПоЗаконуPresenter : WebPresenter
	{
		readonly IWebИИЭкспертПоЗаконуView _view;
		readonly string _faultStartUri;
		
		public WebИИЭкспертПоЗаконуPresenter(
			PresenterId id,
			IWebИИЭкспертПоЗаконуView view,
			IWebReferencesProvider webReferencesProvider,
			ILog logger,
			IЗаказчикService заказчикService)
			: base(id, view, "/app/ai", "/ai", webReferencesProvider, logger, заказчикService, nameof(WebViewType.WebИИЭкспертПоЗакону))
		{
			_view = view;
		}
	}
}
