/*
 * Presenter for the guard-services NMCK web page that can push an existing calculation into the
 * page. A caller subscribes to OnPageLoaded, which fires after the base success handling. It then
 * calls CreateNmck, which records a Transfer statistic and sends a "createNmck" message carrying
 * the calculation. UnsubscribeNmckCreation drops every handler, so later loads no longer trigger
 * them.
 */
using System;
using Costs.Presentation.Controls.Models;
using CefSharp;
using Costs.Presentation.Forms.WebView;
using Costs.Domain.Interfaces;
using Mirivex.Clr;
using Mirivex.UICommon;
using Costs.Presentation.Controls.CefBrowser;
namespace Costs.Presentation.Forms.WebНмцкОхрана
{
	public class WebНмцкОхранаPresenter : WebPresenter
	{
		private readonly IWebНмцкОхранаView view;

		public WebНмцкОхранаPresenter(PresenterId id, IWebНмцкОхранаView view,
            IWebReferencesProvider webReferencesProvider, ILog logger,
            IЗаказчикService заказчикService)
			: base(id,
			    view,
			    "/app/nmck-guard/calculations",
				"/nmck-guard/calculations",
				webReferencesProvider,
			    logger, заказчикService, "WebNmckGuard")
		{
			this.view = view;
		}

		/// <summary>
		/// Starts with an empty delegate, so it can be raised with no outside subscribers.
		/// </summary>
		public event EventHandler OnPageLoaded = delegate { };

		protected override void OnLoadedSuccess()
		{
			base.OnLoadedSuccess();
			OnPageLoaded?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// The view is cast to ICefBrowser, so it must also implement that interface or the cast
		/// throws InvalidCastException.
		/// </summary>
		public void CreateNmck(NMCKCalculation calculation)
		{
			_statisticsSender.Send(WebViewStatisticActions.Transfer, "НМЦКАР_Импорт_Старых");
			((ICefBrowser)view).SendMessage("createNmck", calculation);
		}

		public void UnsubscribeNmckCreation()
		{
			// Removes every entry, the initial empty delegate included, which leaves the event
			// null. The null-conditional invoke in OnLoadedSuccess covers that.
			foreach(Delegate d in OnPageLoaded.GetInvocationList())
				OnPageLoaded -= (EventHandler) d;
		}
	}
}
