/*
 * Hosts a browser under a bar whose two buttons only raise HomeClicked and BackwardClicked,
 * leaving the response to whoever subscribes. The browser's MessageReceived is forwarded with this
 * view as sender. OpenUrl must come first: it loads the start page and remembers the home address
 * that Home reloads.
 */
using System;
using System.Windows.Forms;
using Costs.Presentation.Controls;
using Costs.Presentation.Controls.CefBrowser;
using DevExpress.XtraEditors;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.WebNews
{
    /// <summary>
    /// The news tab: an embedded browser under a small bar with "Назад" and "Главная".
    /// </summary>
    public class WebNewsView : BaseView, IWebNewsView
    {
        private readonly CefBrowserControl browser = new CefBrowserControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Null until OpenUrl is called; Home does nothing while it is null or empty.
        /// </summary>
        private string homeUri;

        public event EventHandler HomeClicked;
        public event EventHandler BackwardClicked;
        public event EventHandler<Js2NetMessage> MessageReceived;

        public WebNewsView()
        {
            Name = "WebNewsView";
            Text = "Новости";
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            var backButton = new SimpleButton { Text = "Назад", Width = 90 };
            var homeButton = new SimpleButton { Text = "Главная", Width = 90 };
            backButton.Click += (s, e) => BackwardClicked?.Invoke(this, EventArgs.Empty);
            homeButton.Click += (s, e) => HomeClicked?.Invoke(this, EventArgs.Empty);
            bar.Controls.Add(backButton);
            bar.Controls.Add(homeButton);
            // The browser is added before the Top bar, so the bar keeps its strip and the browser
            // fills the rest.
            Controls.Add(browser);
            Controls.Add(bar);
            browser.MessageReceived += (s, m) => MessageReceived?.Invoke(this, m);
        }

        public void SendMessage(string topic, object message) => browser.SendMessage(topic, message);

        public void Backward() => browser.GoBack();

        public void Home()
        {
            if (!string.IsNullOrEmpty(homeUri))
            {
                browser.LoadUrl(homeUri);
            }
        }

        public void RefreshReload() => browser.Reload(true);

        /// <summary>
        /// Start and home may differ; a caller that passes the same value to both makes Home return
        /// to the first page.
        /// </summary>
        public void OpenUrl(string startUri, string homeUri)
        {
            this.homeUri = homeUri;
            browser.LoadUrl(startUri);
        }
    }
}
