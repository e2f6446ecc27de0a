/*
 * Drives the web form for market-analysis НМЦК calculations at "/app/nmck/calculations" and keeps
 * a route back to the older dictionary-based form. The view's return event and the Shown check
 * both go through one handler, which records a statistic and opens the old form through the
 * injected factory. OnPageLoaded is raised after each successful page load. CreateNmck posts a
 * calculation to the page as a "createNmck" message, and UnsubscribeNmckCreation removes every
 * OnPageLoaded handler.
 */
using Costs.Controls;
using Costs.Controls.GlobalFormObjects;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.WebView;
using Mirivex.Clr;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Forms.WebНмцк
{
	public class WebНмцкАнализРынкаPresenter : WebPresenter
	{
		readonly IWebНмцкView view;
		readonly Func<IDictionaryPresenter<РасчетНМЦКАнализРынка>> oldНмцкRunnerCreator;

		/// <summary>
		/// Starts with an empty handler, so the event stays non-null until UnsubscribeNmckCreation
		/// removes that handler as well.
		/// </summary>
		public event EventHandler OnPageLoaded = (a, b) => { };

		public WebНмцкАнализРынкаPresenter(
			PresenterId id,
			IWebНмцкView view,
			Func<IDictionaryPresenter<РасчетНМЦКАнализРынка>> oldНмцкRunnerCreator,
			IWebReferencesProvider webReferencesProvider,
			ILog logger,
			IЗаказчикService заказчикService)
			: base(id, view, "/app/nmck/calculations", "/nmck/calculations", webReferencesProvider, logger, заказчикService, nameof(WebViewType.WebNmck))
		{
			this.view = view;
			this.oldНмцкRunnerCreator = oldНмцкRunnerCreator;
			this.view.ВернутьсяКСтаройВерсииНмцкClicked += View_ВернутьсяКСтаройВерсииНмцкClicked;

			this.view.Shown += (a, b) =>
			{
				// When the web version is switched off in client settings, the form opens the old
				// calculation form and closes itself as soon as it is shown.
				if (ClientSettings.ОтключитьВеб)
				{
					View_ВернутьсяКСтаройВерсииНмцкClicked(this, EventArgs.Empty);
					view.Close();
				}
			};
		}

		void View_ВернутьсяКСтаройВерсииНмцкClicked(object sender, EventArgs e)
		{
			// The factory is invoked on every return, not once in the constructor.
			_statisticsSender.Send(WebViewStatisticActions.Return, "НМЦКАР");
			oldНмцкRunnerCreator().RunAsDictionary(onlyCreate: false);
		}

		protected override void OnLoadedSuccess()
		{
			base.OnLoadedSuccess();

			// The null check matters once UnsubscribeNmckCreation has removed every handler,
			// including the initial empty one, because the event is then null.
			OnPageLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void CreateNmck(NMCKCalculation calculation)
		{
			_statisticsSender.Send(WebViewStatisticActions.Transfer, "НМЦКАР_Импорт_Старых");
			view.SendMessage("createNmck", calculation);
		}

		public void UnsubscribeNmckCreation()
		{
			// GetInvocationList returns a snapshot, so removing handlers inside the loop is
			// allowed; afterwards the event is null.
			foreach (var handler in OnPageLoaded.GetInvocationList())
			{
				this.OnPageLoaded -= handler as EventHandler;
			}
		}
	}
}
