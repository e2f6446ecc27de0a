/*
 * Drives the НМЦК ГСМ web form at "/app/nmck-gsm". It has no old form to fall back to, so when the
 * web version is disabled in client settings the form only closes when shown. CreateNmck posts a
 * calculation as a "createNmck" message, and UnsubscribeNmckCreation clears all OnPageLoaded
 * handlers.
 */
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.WebView;
using Mirivex.UICommon;
using System;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.WebНмцкГсм
{
	public class WebНмцкГсмPresenter : WebPresenter
	{
		readonly IWebНмцкГсмView view;

		public event EventHandler OnPageLoaded = (a, b) => { };

		public WebНмцкГсмPresenter(
			PresenterId id,
			IWebНмцкГсмView view,
			IWebReferencesProvider webReferencesProvider,
			ILog logger,
			IЗаказчикService заказчикService)
			: base(id, view, "/app/nmck-gsm", "/nmck-gsm", webReferencesProvider, logger, заказчикService, nameof(WebViewType.WebNmckGsm))
		{
			this.view = view;

			this.view.Shown += (a, b) =>
			{
				if (Costs.Controls.GlobalFormObjects.ClientSettings.ОтключитьВеб)
				{
					view.Close();
				}
			};
		}

		protected override void OnLoadedSuccess()
		{
			base.OnLoadedSuccess();

			// The null check covers the case where UnsubscribeNmckCreation has removed every
			// handler, including the initial empty one.
			OnPageLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void CreateNmck(NMCKCalculation calculation)
		{
			_statisticsSender.Send(WebViewStatisticActions.Transfer, "НМЦКГСМ_Импорт");
			view.SendMessage("createNmck", calculation);
		}

		public void UnsubscribeNmckCreation()
		{
			foreach (var handler in OnPageLoaded.GetInvocationList())
			{
				this.OnPageLoaded -= handler as EventHandler;
			}
		}
	}
}
