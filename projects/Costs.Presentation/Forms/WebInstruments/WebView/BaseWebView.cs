/*
 * Hosts a Chromium browser control that a subclass supplies by overriding GetBrowserControl, and
 * forwards navigation commands to it. When the form loads it subscribes to the control's JS
 * messages and address changes, and it re-raises each message through its own MessageReceived
 * event. After each navigation command or address change it works out whether Back should be
 * enabled. OpenUrl records the home URI that Home and that check both use.
 */
using Mirivex.Controls;
using System;
using Costs.Presentation.Controls;
using Js2NetMessage = Costs.Presentation.Controls.Js2NetMessage;
using CefSharp;
using Costs.Presentation.Controls.CefBrowser;

namespace Costs.Presentation.Forms.WebInstruments.WebView
{
    public class BaseWebView : BaseView, ICefBrowser
    {
        /// <summary>
        /// Event wiring waits until Load, which is when GetBrowserControl is first consulted. If it
        /// returns null then, the events stay unwired.
        /// </summary>
        protected BaseWebView()
        {
            this.Load += BaseWebView_Load;
        }

        /// <summary>
        /// Only startUri is loaded. homeUri is just stored, for Home to navigate to and for
        /// EnableButtons to compare against.
        /// </summary>
        public void OpenUrl(string startUri, string homeUri)
        {
            _homeUri = homeUri;
            GetBrowserControl().LoadUrl(startUri);
        }

        public void RefreshReload()
        {
            GetBrowserControl().Reload();
            EnableButtons();
        }

        public void Home()
        {
            GetBrowserControl().LoadUrl(_homeUri);
            EnableButtons();
        }

        public void Backward()
        {
            GetBrowserControl().GoBack();
            EnableButtons();
        }

        protected string _homeUri;

        private void BaseWebView_Load(object sender, System.EventArgs e)
        {
            if (GetBrowserControl() == null) return;
            
            GetBrowserControl().MessageReceived += CefBrowserControl_MessageReceived;
            GetBrowserControl().AddressChanged += Browser_Navigated;
        }

        private void Browser_Navigated(object sender, AddressChangedEventArgs e)
        {
            EnableButtons();
        }

        private void EnableButtons()
        {
            var browser = GetBrowserControl();
            // Back is enabled only away from home and with history. For example, at the home
            // address it stays disabled even when CanGoBack is true.
            var enableBackward = browser.Address != _homeUri && browser.CanGoBack;
            SetButtonBackwardEnabled(enableBackward);
        }

        /// <summary>
        /// Does nothing by default. Subclasses that show a Back button override it to apply the
        /// state.
        /// </summary>
        protected virtual void SetButtonBackwardEnabled(bool enableBackward){}

        /// <summary>
        /// Base returns null, in which case BaseWebView_Load skips subscribing to the browser
        /// events.
        /// </summary>
        protected virtual CefBrowserControl GetBrowserControl()
        {
            return null;
        }

        public event EventHandler<Js2NetMessage> MessageReceived;

        public void SendMessage(string topic, object message)
        {
            GetBrowserControl().SendMessage(topic, message);
        }

        /// <summary>
        /// The message is re-raised with this view as the sender, so subscribers see the view
        /// rather than the inner control.
        /// </summary>
        private void CefBrowserControl_MessageReceived(object sender, Js2NetMessage e)
        {
            MessageReceived?.Invoke(this, e);
        }
    }
}
