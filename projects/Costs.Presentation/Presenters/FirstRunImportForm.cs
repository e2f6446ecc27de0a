/*
 * Shows a fixed-size, centred dialog with a customer label, a status label and a progress bar at
 * the top, and a Close button in a bottom panel. Each public update goes through OnUiThread, which
 * drops the call if the form is disposed, posts it with BeginInvoke when the caller is off the UI
 * thread, and otherwise runs it at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Controls;

namespace Costs.Presentation.Presenters
{
    /// <summary>
    /// Progress window of the initial import on first start: the customer being loaded, the current
    /// step and a progress bar. The close button is enabled once the import has finished. The
    /// presenter may report from a worker thread, so every update is marshalled to the UI thread.
    /// </summary>
    internal class FirstRunImportForm : BaseView, IFirstRunImportForm
    {
        private readonly LabelControl заказчикLabel = new LabelControl { Dock = DockStyle.Top, AutoSize = false, Height = 40 };
        private readonly LabelControl statusLabel = new LabelControl { Dock = DockStyle.Top, AutoSize = false, Height = 40 };
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top, Height = 22, Minimum = 0, Maximum = 100 };
        private readonly SimpleButton closeButton = new SimpleButton { Text = "Закрыть", Size = new Size(100, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right, Enabled = false };

        public FirstRunImportForm(string title)
        {
            Name = "FirstRunImportForm";
            Text = title;
            ClientSize = new Size(520, 200);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            // The button sits 12 px from the right edge of the 520 px client area (520 - 100 - 12
            // = 408), and the right anchor keeps it there.
            closeButton.Location = new Point(ClientSize.Width - closeButton.Width - 12, 7);
            closeButton.Click += (s, e) => Close();
            buttons.Controls.Add(closeButton);

            var content = new Panel { Dock = DockStyle.Fill, Padding = new Padding(12) };
            // Later-added controls with Dock = Top take the top edge first, so this order puts the
            // customer label at the top, the status label under it and the progress bar last.
            content.Controls.Add(progressBar);
            content.Controls.Add(statusLabel);
            content.Controls.Add(заказчикLabel);
            // The Fill panel is added before the Bottom panel so that the button strip claims its
            // 40 px first and the content fills what remains.
            Controls.Add(content);
            Controls.Add(buttons);
        }

        private void OnUiThread(Action action)
        {
            // A disposed form can no longer be invoked, so a late update is silently dropped.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // BeginInvoke does not wait, so the calling worker thread continues without
                // blocking on the UI thread.
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        public void SetЗаказчикInfo(string наименование)
        {
            OnUiThread(() => заказчикLabel.Text = "Заказчик: " + наименование);
        }

        public void OnLoadCompleted()
        {
            OnUiThread(() =>
            {
                progressBar.Value = progressBar.Maximum;
                closeButton.Enabled = true;
            });
        }

        public void ShowStatus(string message)
        {
            OnUiThread(() => statusLabel.Text = message);
        }

        public void SetProgress(int value)
        {
            // ProgressBar.Value rejects values outside Minimum..Maximum, so the input is clamped
            // first: 130 becomes 100 and -5 becomes 0.
            OnUiThread(() => progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value)));
        }
    }
}
