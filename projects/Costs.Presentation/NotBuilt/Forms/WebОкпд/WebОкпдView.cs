/*
 * Web view for the OKPD2/KTRU page. When shown, it installs two browser handlers. A context-menu
 * handler can open links in new tabs through freshly created web presenters. A life-span handler
 * routes popups to the documentation search, using the UI SynchronizationContext captured at that
 * moment. It also maps the base class's separate OKPD2 and KTRU return clicks onto its own two
 * events for the presenter.
 */
using System;
using CefSharp;
using DevExpress.XtraBars;
using Costs.Presentation.Controls;
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebView;
using Mirivex.Clr;
using Mirivex.UICommon;

using System.Threading;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.WebОкпд
{
	public class WebОкпдView : WebViewBase, IWebОкпдView
	{
		public event EventHandler ВернутьсяКСтаройВерсииОкпдClicked;
		public event EventHandler ВернутьсяКСтаройВерсииКтруClicked;
		
		public WebОкпдView(Func<WebPresenter> createWebPresenterFunc, Func<ПоискТзФильтр, IRunable> поискТЗвЕисPresenterCreator, ILog logger): 
			base("WebOkpd", false, true)
		{
			Text = "ОКПД2/КТРУ";
			// The handlers are set on Shown, when the browser control is available.
			Shown += (a, b) =>
			{
				var cefBrowserControl = GetBrowserControl();
				cefBrowserControl.SetContextMenuHandler(new OpenInNewTabContextMenuHandler(createWebPresenterFunc));
				// Current is read inside the Shown handler, which runs on the UI thread, so the
				// handler gets the UI context it later uses.
				cefBrowserControl.SetLifeSpanHandler(new ПоискТЗLifeSpanHandler(поискТЗвЕисPresenterCreator, SynchronizationContext.Current, logger));
			};
			ВернутьсяКСтаройВерсииОКПД2Clicked += (a, b) => ВернутьсяКСтаройВерсииОкпдClicked.InvokeHandler();
			ВернутьсяКСтаройВерсииКТРУClicked += (a, b) => ВернутьсяКСтаройВерсииКтруClicked.InvokeHandler();
		}
	}
}
