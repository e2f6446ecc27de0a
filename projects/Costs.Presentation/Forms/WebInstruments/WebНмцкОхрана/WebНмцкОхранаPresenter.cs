/*
 * Hosts the security-services price form at "/app/nmck-guard/calculations". After the base reports
 * a successful page load, it raises OnPageLoaded. A caller can subscribe to that event, call
 * CreateNmck to send a calculation to the page as a "createNmck" message, and then clear its
 * handlers with UnsubscribeNmckCreation so a later reload does not create the calculation again.
 */
using System;
using Costs.Domain.Interfaces;
using Costs.Domain.WebView;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкОхрана
{
    public class WebНмцкОхранаPresenter : WebPresenter
    {
        /// <summary>
        /// The empty default delegate is itself in the invocation list, so UnsubscribeNmckCreation
        /// removes it too and leaves the event null.
        /// </summary>
        public event EventHandler OnPageLoaded = (a,b) => { };
        private readonly IWebНмцкОхранаView view;
        
        public WebНмцкОхранаPresenter([NotNull] PresenterId id, [NotNull] IWebНмцкОхранаView view, [NotNull] IWebReferencesProvider webReferencesProvider, [NotNull] ILog logger,
            [NotNull] IЗаказчикService заказчикService, bool detachedWeb)
            : base(id, view, "/app/nmck-guard/calculations", webReferencesProvider,
                    logger, заказчикService, "WebNmckGuard", detachedWeb)
        {
            this.view = view;
        }

        protected override void OnLoadedSuccess()
        {
            base.OnLoadedSuccess();
            // The null-conditional call covers the state after UnsubscribeNmckCreation has removed
            // every handler. The base runs first, so subscribers see a fully processed load.
            OnPageLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void CreateNmck(NMCKCalculation calculation)
        {
            _statisticsSender.Send(WebViewStatisticActions.Transfer, "НМЦКАР_Импорт_Старых");
            // The calculation goes to the page through the view's message channel.
            view.SendMessage("createNmck", calculation);
        }

        public void UnsubscribeNmckCreation()
        {
            // GetInvocationList returns an array, so removing handlers inside the loop is allowed.
            // For example, the default delegate plus one subscriber gives two removals and leaves
            // the event null.
            foreach (var d in OnPageLoaded.GetInvocationList())
            {
                OnPageLoaded -= d as EventHandler;
            }
        }
    }
}
