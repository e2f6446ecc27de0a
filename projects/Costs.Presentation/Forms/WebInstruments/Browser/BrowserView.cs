/*
 * Lays out a toolbar over the browser control and wires its buttons. Back, home and reload call
 * members inherited from BaseWebView, while the go button and Enter load the typed address.
 * Address changes reported by the browser are copied back into the address box, so the box follows
 * clicked links as well as typing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.WebInstruments.WebView;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Forms.WebInstruments.Browser
{
    /// <summary>
    /// The built-in browser: an address line with back, home, reload and go, over the browser control.
    /// </summary>
    public class BrowserView : BaseWebView
    {
        private readonly CefBrowserControl browserControl = new CefBrowserControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Disabled at start; only the SetButtonBackwardEnabled override changes it.
        /// </summary>
        private readonly SimpleButton backButton = new SimpleButton { Text = "Назад", Dock = DockStyle.Left, Width = 70, Enabled = false };
        private readonly TextEdit addressEdit = new TextEdit { Dock = DockStyle.Fill };

        public BrowserView()
        {
            Name = "BrowserView";
            Text = "Браузер";
            ClientSize = new Size(1000, 700);

            var homeButton = new SimpleButton { Text = "Домой", Dock = DockStyle.Left, Width = 70 };
            var reloadButton = new SimpleButton { Text = "Обновить", Dock = DockStyle.Left, Width = 80 };
            var goButton = new SimpleButton { Text = "Перейти", Dock = DockStyle.Right, Width = 80 };
            backButton.Click += (s, e) => Backward();
            homeButton.Click += (s, e) => Home();
            reloadButton.Click += (s, e) => RefreshReload();
            goButton.Click += (s, e) => Navigate();
            addressEdit.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Navigate();
                }
            };
            browserControl.AddressChanged += (s, e) =>
            {
                // BeginInvoke needs the window handle, so address changes reported before the
                // handle exists are dropped. The text update is marshalled through BeginInvoke
                // instead of being set directly in the handler.
                if (IsHandleCreated)
                {
                    BeginInvoke((Action)(() => addressEdit.Text = browserControl.Address));
                }
            };

            // Docked last-added-first, the toolbar reads left to right: Назад, Домой, Обновить,
            // the address box, Перейти.
            var toolbar = new Panel { Dock = DockStyle.Top, Height = 28, Padding = new Padding(2) };
            toolbar.Controls.Add(addressEdit);
            toolbar.Controls.Add(goButton);
            toolbar.Controls.Add(reloadButton);
            toolbar.Controls.Add(homeButton);
            toolbar.Controls.Add(backButton);

            Controls.Add(browserControl);
            Controls.Add(toolbar);
        }

        private void Navigate()
        {
            // Surrounding spaces are trimmed and a blank address does nothing. The text goes to
            // LoadUrl as typed, with no scheme added.
            var address = addressEdit.Text?.Trim();
            if (!string.IsNullOrEmpty(address))
            {
                browserControl.LoadUrl(address);
            }
        }

        protected override CefBrowserControl GetBrowserControl() => browserControl;

        protected override void SetButtonBackwardEnabled(bool enableBackward)
        {
            backButton.Enabled = enableBackward;
        }
    }
}
