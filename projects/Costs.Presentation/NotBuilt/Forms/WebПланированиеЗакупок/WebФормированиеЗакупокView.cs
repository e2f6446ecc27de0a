/*
 * Web view for procurement formation that installs a popup handler on Shown. The handler sends
 * links that qualify for document search to the search form. It opens other absolute http or https
 * links in the system's default handler and ignores links containing "mailto". Every embedded
 * popup is cancelled. The UI SynchronizationContext is captured inside Shown and passed to the
 * handler.
 */
using System;
using System.Threading;
using CefSharp;
using Costs.Presentation.Controls;
using Costs.Presentation.Controls.CefBrowser;
using Costs.Presentation.Forms.WebView;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Mirivex.Clr;
using Mirivex.Presentation;
using Process = System.Diagnostics.Process;

namespace Costs.Presentation.Forms.WebПланированиеЗакупок
{
	public class WebФормированиеЗакупокView : WebViewBase, IWebФормированиеЗакупокView
	{
		public WebФормированиеЗакупокView(Func<ПоискТзФильтр, IRunable> поискТЗвЕисPresenterCreator, ILog logger)
			: base("WebПланированиеЗакупки", false, false)
		{
			Text = "Формирование закупок";
			Shown += (a, b) => GetBrowserControl()
				.SetLifeSpanHandler(new ФормированиеЗакупокLifeSpanHandler(поискТЗвЕисPresenterCreator, SynchronizationContext.Current, logger));
		}
	}

	/// <summary>
	/// Reuses ПоискТЗLifeSpanHandler and only overrides how popups are handled.
	/// </summary>
	class ФормированиеЗакупокLifeSpanHandler : ПоискТЗLifeSpanHandler
	{
		public ФормированиеЗакупокLifeSpanHandler(Func<ПоискТзФильтр, IRunable> поискТЗвЕисPresenterCreator, SynchronizationContext uiSynchronizationContext, ILog logger) : base(поискТЗвЕисPresenterCreator, uiSynchronizationContext, logger) {}

		protected override bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl,
			string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures,
			IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
		{
			if(IsValidUrlForПоискТЗ(targetUrl))
			{
				ОткрытьПоискТЗ(targetUrl);
			}
			else if(!targetUrl.Contains("mailto"))
			{
				// Only absolute http and https URLs reach Process.Start; relative targets and
				// other schemes are dropped silently.
				if(Uri.TryCreate(targetUrl, UriKind.Absolute, out var uri)
					&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
				{
					// Passing a URL to Process.Start opens it in the external default browser, not
					// inside the application.
					Process.Start(uri.AbsoluteUri);
				}
			}

			// In CefSharp, returning true cancels popup creation on every branch; newBrowser must
			// be assigned because it is an out parameter.
			newBrowser = null;
			return true;
		}
	}
}
