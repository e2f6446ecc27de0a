/*
 * Hosts the web form for medical-products price calculations at the "/app/nmck-med/calculations"
 * route, with the WebPresenter base doing the browser work. The constructor subscribes to two view
 * buttons. The return button records a statistic and runs a fresh old-version presenter. The
 * import button records a statistic and shows an info message. When the view is shown with the
 * client setting ОтключитьВеб turned on, the presenter runs the old version at once and closes the
 * web view.
 */
using System;
using Costs.Controls;
using Costs.Domain.Interfaces;
using Costs.Domain.WebView;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.WebInstruments.WebНмцкМед
{
    public class WebНмцкМедИзделияPresenter : WebPresenter
    {
        private readonly IWebНмцкМедView view;
        /// <summary>
        /// Factory, not an instance: every return click builds a new old-version presenter.
        /// </summary>
        private readonly Func<IDictionaryPresenter<РасчетНМЦКМедИзделия>> oldНмцкМедRunnerCreator;
        private readonly IMessageView _messageView;

        public WebНмцкМедИзделияPresenter([NotNull] PresenterId id, [NotNull] IWebНмцкМедView view, [NotNull]Func<IDictionaryPresenter<РасчетНМЦКМедИзделия>> oldНмцкМедRunnerCreator,
            IMessageView messageView,
                [NotNull] IWebReferencesProvider webReferencesProvider, [NotNull] Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕИСPresenterCreator, [NotNull] ILog logger,
                [NotNull] IЗаказчикService заказчикService, bool detachedWeb)
            : base(id, view, "/app/nmck-med/calculations", webReferencesProvider,
                    logger, заказчикService, "WebNmckMed", detachedWeb)
        {
            this.view = view;
            this.oldНмцкМедRunnerCreator = oldНмцкМедRunnerCreator;
            this.view.ВернутьсяКСтаройВерсииНмцкМедClicked += View_ВернутьсяКСтаройВерсииНмцкМедClicked;
            this.view.ПеренестиСтарыеРасчетыНмцкМедClicked += View_ПеренестиСтарыеРасчетыНмцкМедClicked;
            _messageView = messageView;

            // The check runs on Shown rather than in the constructor, so view.Close acts on a form
            // that is already displayed.
            this.view.Shown += ((a, b) =>
            {
                if (GlobalFormObjects.ClientSettings.ОтключитьВеб)
                {
                    // The old version is started before the web view closes, so the user is never
                    // left without a form.
                    View_ВернутьсяКСтаройВерсииНмцкМедClicked(this, EventArgs.Empty);
                    view.Close();
                }
            });

        }

        private void View_ПеренестиСтарыеРасчетыНмцкМедClicked(object sender, EventArgs e)
        {
            // The statistic is sent first, and the message box after it, so the click is counted
            // even if the user leaves the dialog open.
            _statisticsSender.Send(WebViewStatisticActions.Transfer, "НМЦКМЕД_Импорт_Старых");
            _messageView.Info("Свяжитесь с нами и расскажите как вам новая форма НМЦК!", "Функция находится в разработке.");
        }

        private void View_ВернутьсяКСтаройВерсииНмцкМедClicked(object sender, EventArgs e)
        {
            _statisticsSender.Send(WebViewStatisticActions.Return, "НМЦКМЕД");
            // Runs the new presenter as a dictionary with the argument false.
            oldНмцкМедRunnerCreator().RunAsDictionary(false);
        }
    }
}
