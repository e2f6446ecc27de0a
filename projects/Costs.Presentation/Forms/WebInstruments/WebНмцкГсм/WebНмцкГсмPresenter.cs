/*
 * Hosts the fuel NMCK web page at "/app/nmck-gsm". Unlike the market-analysis and drugs
 * presenters, it has no old-version fallback: when ОтключитьВеб is on, the view simply closes as
 * soon as it is shown. After a successful page load it raises OnPageLoaded, so a caller can send a
 * calculation with CreateNmck. UnsubscribeNmckCreation then detaches every handler, including the
 * initial empty one.
 */
using System;
using Costs.Domain.Interfaces;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebInstruments.WebView;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Presentation.Controls.Models;
using Costs.Controls;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкГсм
{
    public class WebНмцкГсмPresenter : WebPresenter
    {
        /// <summary>
        /// Once UnsubscribeNmckCreation has removed the initial empty handler, the event is null;
        /// OnLoadedSuccess uses ?.Invoke for that case.
        /// </summary>
        public event EventHandler OnPageLoaded = delegate {};

        public WebНмцкГсмPresenter(
            PresenterId id,
            IWebНмцкГсмView view,
            IWebReferencesProvider webReferencesProvider,
            Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕИСPresenterCreator,
            ILog logger,
            IЗаказчикService заказчикService,
            bool detachedWeb)
            : base(id, view, "/app/nmck-gsm", webReferencesProvider, logger, заказчикService, "WebNmckGsm", detachedWeb)
        {
            this.view = view;
            view.Shown += (sender, args) =>
            {
                if (GlobalFormObjects.ClientSettings.ОтключитьВеб)
                {
                    view.Close();
                }
            };
        }

        /// <summary>
        /// Base success handling runs before subscribers are notified.
        /// </summary>
        protected override void OnLoadedSuccess()
        {
            base.OnLoadedSuccess();
            OnPageLoaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Records a "Transfer" statistic labelled for fuel import, then posts the calculation
        /// under the "createNmck" topic.
        /// </summary>
        public void CreateNmck(NMCKCalculation calculation)
        {
            _statisticsSender.Send(WebViewStatisticActions.Transfer, "НМЦКГСМ_Импорт");
            view.SendMessage("createNmck", calculation);
        }
        
        public void UnsubscribeNmckCreation()
        {
            // Iterates a snapshot of the invocation list, so removing handlers inside the loop
            // does not disturb it.
            foreach (var existingHandler in OnPageLoaded.GetInvocationList())
            {
                OnPageLoaded -= existingHandler as EventHandler;
            }
        }

        private readonly IWebНмцкГсмView view;
    }
}
