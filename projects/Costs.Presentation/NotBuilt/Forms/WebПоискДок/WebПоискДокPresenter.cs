/*
 * Presenter for the web documentation search page, optionally pre-filled from a ПоискТзФильтр. A
 * non-empty ОКПД2ИлиКТРУ becomes the searchString query on the start URL. The return button logs a
 * Return statistic and runs the older search presenter with the same filter. When ОтключитьВеб is
 * set, the Shown event does this too and then closes the web view.
 */
using System;
using Costs.Controls;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebView;
using Costs.Domain.Interfaces;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebПоискДок
{
	public class WebПоискДокPresenter : WebPresenter
	{
		private readonly IWebПоискДокView view;
		private readonly Func<ПоискТзФильтр, IRunable> _поискТЗвЕисPresenterCreator;
		private readonly IMessageView _messageView;
		private readonly ПоискТзФильтр _поискТзФильтр;

		public WebПоискДокPresenter(PresenterId id, IWebПоискДокView view, Func<ПоискТзФильтр, IRunable> поискТЗвЕИСPresenterCreator, IMessageView messageView
									, IWebReferencesProvider webReferencesProvider, ILog logger
                                    , IЗаказчикService заказчикService, ПоискТзФильтр поискТзФильтр = null
                                    ) : 
                                    base(id, 
                                        view, 
                                        "/app/purchases-docs",
                                        "/purchases-docs", 
                                        webReferencesProvider, logger, заказчикService, nameof(WebПоискДок))
		{
			this.view = view;
			this._поискТЗвЕисPresenterCreator = поискТЗвЕИСPresenterCreator;
			this.view.ВернутьсяКСтаройВерсии += View_ВернутьсяКСтаройВерсииНмцкClicked;
			this._messageView = messageView;

            this.view.Shown += (a, b) =>
            {
                if(GlobalFormObjects.ClientSettings.ОтключитьВеб)
                {
                    View_ВернутьсяКСтаройВерсииНмцкClicked(this, EventArgs.Empty);
                    view.Close();
                }
            };

            // A missing filter becomes an empty one, so the return path always has a filter to
            // pass.
            _поискТзФильтр = поискТзФильтр ?? new ПоискТзФильтр();
            if (!String.IsNullOrEmpty(_поискТзФильтр.ОКПД2ИлиКТРУ))
            {
                // The value is appended as given; for example, "26.20" yields
                // "?searchString=26.20". Empty or null leaves the query unset.
                StartUrlQueryString = "?searchString=" + _поискТзФильтр.ОКПД2ИлиКТРУ;
            }

        }

		private void View_ВернутьсяКСтаройВерсииНмцкClicked(object sender, EventArgs e)
		{
			_statisticsSender.Send(WebViewStatisticActions.Return, "ДОК");
			// The same filter the page was opened with goes to the older search, so its pre-fill
			// carries over.
			_поискТЗвЕисPresenterCreator(_поискТзФильтр).Run();
		}

	}
}
