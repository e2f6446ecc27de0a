/*
 * Provides the ОКПД web view with kind Окпд. When shown, it installs a context-menu handler on the
 * browser control that opens links in new tabs through createWebPresenterFunc. It also installs a
 * WebОкпдLifeSpanHandler that uses the active-presenter factory and the activation callback. The
 * presenter's openRuCard path uses the same two delegates, through CreateWebPresenterForNewTab and
 * ActivateWebPresenterForNewTab. The base view's ОКПД2 and КТРУ return clicks are raised again as
 * this view's own events.
 */
using System;
using System.Windows.Forms;
using Costs.Domain.WebView;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.WebInstruments.WebView;
using JetBrains.Annotations;
using Mirivex.Clr.Standard_1_2;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.WebInstruments.WebОкпд
{
    public class WebОкпдView : WebViewBase, IWebОкпдView
    {
        private readonly Func<WebPresenter> _createActiveWebPresenterFunc;
        private readonly Action<WebPresenter> _activateWebPresenterFunc;

        public override WebViewKind WebViewKind => WebViewKind.Окпд;

        public event EventHandler ВернутьсяКСтаройВерсииОкпдClicked;
        public event EventHandler ВернутьсяКСтаройВерсииКтруClicked;

        public WebОкпдView(
            [NotNull] Func<WebPresenter> createWebPresenterFunc,
            [NotNull] Func<WebPresenter> createActiveWebPresenterFunc,
            [NotNull] Action<WebPresenter> activateWebPresenterFunc,
            [NotNull] Func<ПоискДокументацииВЕисФильтр, IRunable> поискТЗвЕисPresenterCreator,
            [NotNull] Mirivex.Clr.ILog logger)
            : base("WebOkpd", false, true)
        {
            _createActiveWebPresenterFunc = createActiveWebPresenterFunc;
            _activateWebPresenterFunc = activateWebPresenterFunc;

            // The handlers are attached on Shown, when the browser control is available.
            // SynchronizationContext.Current is read inside Shown, which runs on the UI thread, so
            // the lifespan handler posts back to the WinForms context.
            Shown += (a, b) =>
            {
                var browserControl = GetBrowserControl();
                browserControl.SetContextMenuHandler(new OpenInNewTabContextMenuHandler(createWebPresenterFunc));
                browserControl.SetLifeSpanHandler(new WebОкпдLifeSpanHandler(createActiveWebPresenterFunc, activateWebPresenterFunc, поискТЗвЕисPresenterCreator, System.Threading.SynchronizationContext.Current, logger));
            };

            // Raised with a null sender and null args, so subscribers must not rely on either.
            // There is no default delegate, so the null-conditional call avoids a throw when
            // nobody subscribes.
            ВернутьсяКСтаройВерсииОКПД2Clicked += (a, b) => ВернутьсяКСтаройВерсииОкпдClicked?.Invoke(null, null);
            ВернутьсяКСтаройВерсииКТРУClicked += (a, b) => ВернутьсяКСтаройВерсииКтруClicked?.Invoke(null, null);
        }

        public WebPresenter CreateWebPresenterForNewTab()
        {
            // Uses the active-presenter factory, not the context-menu one, so both the page
            // message and the popup route open tabs the same way.
            return _createActiveWebPresenterFunc();
        }

        public void ActivateWebPresenterForNewTab(WebPresenter webPresenter)
        {
            _activateWebPresenterFunc?.Invoke(webPresenter);
        }
    }
}
