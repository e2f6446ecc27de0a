/*
 * Presenter for the web page for medical-device NMCK calculations, configured through WebPresenter
 * with an app path, a redirect path and the statistics key "WebNmckMed". It wires two view
 * buttons. One records a Return statistic and launches the older dictionary presenter. The other
 * records a Transfer statistic and shows an info message. When the view is shown with the client
 * setting ОтключитьВеб on, it opens the older form at once and closes the web view.
 */
using System;
using Costs.Presentation.Forms.WebView;
using CefSharp;
using Costs.Controls;
using Costs.Domain.Interfaces;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebНмцкМед
{
	public class WebНмцкМедИзделияPresenter : WebPresenter
	{
		private readonly IWebНмцкМедView view;
		/// <summary>
		/// Produces the older presenter; a new one is requested on every return, from the button or
		/// from the Shown check.
		/// </summary>
		private readonly Func<IDictionaryPresenter<РасчетНМЦКМедИзделия>> oldНмцкМедRunnerCreator;
		private readonly IMessageView _messageView;


		public WebНмцкМедИзделияPresenter(PresenterId id, IWebНмцкМедView view, Func<IDictionaryPresenter<РасчетНМЦКМедИзделия>> oldНмцкМедRunnerCreator,
			IMessageView messageView, IWebReferencesProvider webReferencesProvider, ILog logger, IЗаказчикService заказчикService) :
			base(id, view, "/app/nmck-med/calculations", "/nmck-med/calculations", webReferencesProvider, logger, заказчикService, "WebNmckMed")
		{
			this.view = view;
			this.oldНмцкМедRunnerCreator = oldНмцкМедRunnerCreator;
			this.view.ВернутьсяКСтаройВерсииНмцкМедClicked += View_ВернутьсяКСтаройВерсииНмцкМедClicked;
			this.view.ПеренестиСтарыеРасчетыНмцкМедClicked += View_ПеренестиСтарыеРасчетыНмцкМедClicked;
			this._messageView = messageView;
			// The setting is read each time the view is shown, not when the presenter is built.
			this.view.Shown += (a, b) =>
			{
				if(GlobalFormObjects.ClientSettings.ОтключитьВеб)
				{
					// Reuses the button handler, so the Return statistic is sent even on this
					// automatic switch.
					View_ВернутьсяКСтаройВерсииНмцкМедClicked(this, EventArgs.Empty);
					view.Close();
				}
			};
		}

		private void View_ПеренестиСтарыеРасчетыНмцкМедClicked(object sender, EventArgs e)
		{
			_statisticsSender.Send(WebViewStatisticActions.Transfer, "НМЦКМЕД_Импорт_Старых");
			// Only a statistic and a message; no calculations are transferred here.
			_messageView.Info("Свяжитесь с нами и расскажите как вам новая форма НМЦК!", "Функция находится в разработке.");
		}

		private void View_ВернутьсяКСтаройВерсииНмцкМедClicked(object sender, EventArgs e)
		{
			_statisticsSender.Send(WebViewStatisticActions.Return, "НМЦКМЕД");
			oldНмцкМедRunnerCreator().RunAsDictionary(false);
		}
	}
}
