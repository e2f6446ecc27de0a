/*
 * Hosts a CefBrowserControl under a toolbar with home, back and refresh buttons for the
 * procurement planning page. Button clicks are raised as view events; the presenter handles them
 * and calls back into Backward, Home and Refresh. OpenUrl stores the home address and loads the
 * start page, and the back button is enabled only away from the home address when history allows
 * going back. Popups from the page are routed through a dedicated life span handler.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Costs.Presentation.Controls;
using CefSharp;
using Mirivex.Clr;
using DevExpress.XtraBars;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using CefSharp.WinForms;

namespace Costs.Presentation.Forms.WebПланированиеЗакупок
{
    public partial class WebПланированиеЗакупокView : BaseView, IWebПланированиеЗакупокView
    {
        /// <summary>
        /// Assigned only in OpenUrl, so Home and EnableButtons rely on OpenUrl having been called
        /// first.
        /// </summary>
        private string _homeUri;

        public CefBrowserControl Browser => cefBrowserControl;

        public WebПланированиеЗакупокView(
            Func<ПоискТзФильтр, IRunable> поискТЗвЕисPresenterCreator,
            ILog logger)
        {
            InitializeComponent();

            // Zoom is reapplied each time loading stops, that is after every navigation and
            // reload.
            Browser.LoadingStateChanged += (s, e) =>
            {
                if (!e.IsLoading)
                {
                    Browser.SetZoomLevel();
                }
            };

            // The back button is wired here, while home and refresh get their click handlers in
            // InitializeComponent.
            barButtonItemBackward.ItemClick += (sender, args) => BackwardClicked.InvokeHandler(this, null);

            cefBrowserControl.AddressChanged += Browser_Navigated;

            // SynchronizationContext.Current is read in the constructor, so the handler receives
            // the context of the thread that creates this view.
            cefBrowserControl.SetLifeSpanHandler(new ПланированиеЗакупокLifeSpanHandler(поискТЗвЕисPresenterCreator, SynchronizationContext.Current, logger));
            
        }

        private void EnableButtons()
        {
            // E.g. on the home address with history, the button stays disabled; on any other
            // address it is enabled only when CanGoBack is true.
            var enabled = cefBrowserControl.Address != _homeUri && cefBrowserControl.CanGoBack;
            barButtonItemBackward.Enabled = enabled;
        }

        private void Browser_Navigated(object sender, AddressChangedEventArgs e)
        {
            EnableButtons();
        }

        public event EventHandler RefreshClicked;
        public event EventHandler HomeClicked;
        public event EventHandler BackwardClicked;

        public void Backward()
        {
            // Does nothing when the control has no browser yet.
            cefBrowserControl.GetBrowser()?.GoBack();
        }

        public void Home()
        {
            cefBrowserControl.LoadUrl(_homeUri);
        }

        /// <summary>
        /// The start and home addresses can differ: the start page is loaded now, and the home
        /// address is kept for Home and for the back button check.
        /// </summary>
        public void OpenUrl(string startUri, string homeUri)
        {
            _homeUri = homeUri;
            cefBrowserControl.LoadUrl(startUri);
        }

        void IWebПланированиеЗакупокView.Refresh()
        {
            // EnableButtons runs right after the reload is requested, so it reads the address and
            // history state at that moment.
            cefBrowserControl.GetBrowser()?.Reload();
            EnableButtons();
        }

        private void refreshButton_Click(object sender, ItemClickEventArgs e)
        {
            RefreshClicked.InvokeHandler(this, null);
        }

        private void homeButton_Click(object sender, ItemClickEventArgs e)
        {
            HomeClicked.InvokeHandler(this, null);
        }
    }
}
