/*
 * Hosts the market-analysis NMCK web page at "/app/nmck/calculations" and offers a fallback to the
 * old desktop version. The fallback records a "Return" statistic and opens the old dictionary
 * presenter. It runs when the view's return button is clicked, and also automatically when the
 * view is shown while the client setting ОтключитьВеб is on; in that case the view then closes.
 * After a successful page load it raises OnPageLoaded, so callers can push a calculation with
 * CreateNmck and later detach every handler with UnsubscribeNmckCreation.
 */
using System;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Domain.Interfaces;
using Costs.Presentation.Forms.WebInstruments.WebView;
using Costs.Presentation.Controls.Models;
using Costs.Controls;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкАР
{
    public class WebНмцкАнализРынкаPresenter : WebPresenter
    {
        /// <summary>
        /// Starts with an empty handler. UnsubscribeNmckCreation removes that handler too, after
        /// which the event is null, which the ?.Invoke in OnLoadedSuccess tolerates.
        /// </summary>
        public event EventHandler OnPageLoaded = delegate {};

        public WebНмцкАнализРынкаPresenter(
            PresenterId id,
            IWebНмцкView view,
            Func<IDictionaryPresenter<РасчетНМЦКАнализРынка>> oldНмцкRunnerCreator,
            IWebReferencesProvider webReferencesProvider,
            Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕИСPresenterCreator,
            ILog logger,
            IЗаказчикService заказчикService,
            bool detachedWeb)
            : base(id, view, "/app/nmck/calculations", webReferencesProvider, logger, заказчикService, "WebNmck", detachedWeb)
        {
            this.view = view;
            this.oldНмцкRunnerCreator = oldНмцкRunnerCreator;
            this.view.ВернутьсяКСтаройВерсииНмцкClicked += View_ВернутьсяКСтаройВерсииНмцкClicked;
            // The setting is read each time the view is shown, not once at construction.
            view.Shown += (sender, args) =>
            {
                if (GlobalFormObjects.ClientSettings.ОтключитьВеб)
                {
                    View_ВернутьсяКСтаройВерсииНмцкClicked(this, EventArgs.Empty);
                    view.Close();
                }
            };
        }

        private void View_ВернутьсяКСтаройВерсииНмцкClicked(object sender, EventArgs e)
        {
            _statisticsSender.Send(WebViewStatisticActions.Return, "НМЦКАР");
            oldНмцкRunnerCreator().RunAsDictionary();
        }
        /// <summary>
        /// The base runs first, so OnPageLoaded subscribers act only after the base's own success
        /// handling.
        /// </summary>
        protected override void OnLoadedSuccess()
        {
            base.OnLoadedSuccess();
            OnPageLoaded?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Records a "Transfer" statistic, then sends the calculation to the page under the
        /// "createNmck" topic.
        /// </summary>
        public void CreateNmck(NMCKCalculation calculation)
        {
            _statisticsSender.Send(WebViewStatisticActions.Transfer, "НМЦКАР_Импорт_Старых");
            view.SendMessage("createNmck", calculation);
        }
        public void UnsubscribeNmckCreation()
        {
            // GetInvocationList returns a snapshot array, so removing handlers while looping over
            // it is allowed.
            foreach (var existingHandler in OnPageLoaded.GetInvocationList())
            {
                OnPageLoaded -= existingHandler as EventHandler;
            }
        }

        private readonly IWebНмцкView view;
        private readonly Func<IDictionaryPresenter<РасчетНМЦКАнализРынка>> oldНмцкRunnerCreator;
    }
}
