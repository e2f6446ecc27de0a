/*
 * Declares the web view for purchase formation: it reports its view kind and, when shown, gives
 * the browser control a life-span handler built from the injected presenter factory, logger and
 * current synchronization context.
 */
using System;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebInstruments.WebView;
using Mirivex.Clr;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок
{
    public class WebФормированиеЗакупокView : WebViewBase, IWebФормированиеЗакупокView
    {
        public override Domain.WebView.WebViewKind WebViewKind { get { return Domain.WebView.WebViewKind.ФормированиеЗакупок;} }

        public WebФормированиеЗакупокView(
            Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕисPresenterCreator,
            ILog logger) : base("WebПланированиеЗакупки", false, false)
        {
            Shown += (a, b) =>
            {
                // SynchronizationContext.Current is read inside the Shown handler, so the handler
                // receives the context of the thread raising Shown rather than the constructing
                // thread.
                GetBrowserControl().SetLifeSpanHandler(new ФормированиеЗакупокLifeSpanHandler(поискТЗвЕисPresenterCreator, System.Threading.SynchronizationContext.Current, logger));
            };
        }
    }
}
