/*
 * Presents an update offer that the caller fills and steers from outside, by setting the change
 * log and action, reporting download progress and toggling the early-access label. The form itself
 * only turns clicks on its two file buttons into LinkClicked and SaveInstallerClick. Its OK/Cancel
 * message and save prompt are owned by the form, so they stay above it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Costs.Presentation.Forms.Обновление;
using DevExpress.XtraEditors;

namespace Costs.Presentation
{
    /// <summary>
    /// The update offer: the change log of the versions between the installed and the offered one,
    /// what can be done (download, or first update the server, or the licence does not allow it),
    /// the download's progress and the early-access warning.
    /// </summary>
    public class UpdateInformationForm : XtraForm, IUpdateInformationForm
    {
        private readonly MemoEdit changeLogMemoEdit = new MemoEdit { Dock = DockStyle.Fill };
        private readonly LabelControl actionLabel = new LabelControl { Dock = DockStyle.Top };
        private readonly LabelControl eapWarningLabel = new LabelControl
        {
            Dock = DockStyle.Top,
            Text = "Предлагается версия раннего доступа",
            Visible = false,
        };
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 16, Visible = false };
        private readonly SimpleButton downloadButton = new SimpleButton { Text = "Загрузить обновление", Dock = DockStyle.Right, Width = 160 };
        private readonly SimpleButton saveInstallerButton = new SimpleButton { Text = "Сохранить установщик", Dock = DockStyle.Right, Width = 160 };
        private readonly SimpleButton closeButton = new SimpleButton { Text = "Закрыть", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
        private UpdateAction action;

        public event EventHandler LinkClicked;
        public event EventHandler SaveInstallerClick;

        public UpdateInformationForm()
        {
            Text = "Обновление программы";
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;

            changeLogMemoEdit.Properties.ReadOnly = true;
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(downloadButton);
            buttons.Controls.Add(saveInstallerButton);
            buttons.Controls.Add(closeButton);
            // Docking is laid out from the last-added control backwards, so actionLabel takes the
            // very top and eapWarningLabel sits under it, while the button panel takes the bottom
            // with progressBar above it; BringToFront then moves the memo to the front of the
            // order so it is docked last and fills only the space left.
            Controls.Add(changeLogMemoEdit);
            Controls.Add(progressBar);
            Controls.Add(buttons);
            Controls.Add(eapWarningLabel);
            Controls.Add(actionLabel);
            changeLogMemoEdit.BringToFront();
            // Esc presses closeButton, whose Cancel result closes the form when it is shown as a
            // dialog.
            CancelButton = closeButton;

            // Both events are raised with empty arguments, so handlers learn only which button was
            // pressed.
            downloadButton.Click += (s, e) => LinkClicked?.Invoke(this, EventArgs.Empty);
            saveInstallerButton.Click += (s, e) => SaveInstallerClick?.Invoke(this, EventArgs.Empty);
        }

        public UpdateAction Action
        {
            get { return action; }
            set
            {
                action = value;
                // The two file buttons show only for Download; for Download the switch below
                // leaves actionLabel's text untouched, so text written earlier, for example by
                // SetViewForActionInvokable, stays.
                downloadButton.Visible = value == UpdateAction.Download;
                saveInstallerButton.Visible = value == UpdateAction.Download;
                switch (value)
                {
                    case UpdateAction.NeedUpdateServerFirst:
                        actionLabel.Text = "Доступна новая версия. Сначала обновите программу на сервере.";
                        break;
                    case UpdateAction.LicenseNotAllowUpdate:
                        actionLabel.Text = "Доступна новая версия. Лицензия не позволяет установить её.";
                        break;
                    case UpdateAction.NoAction:
                        actionLabel.Text = string.Empty;
                        break;
                }
            }
        }

        public string ChangeLog
        {
            get { return changeLogMemoEdit.Text; }
            set { changeLogMemoEdit.Text = value; }
        }

        public void SetViewForActionInvokable(Version version, string textПомощьПриОбновлении)
        {
            // A null version keeps the current label text; otherwise version 2.1 with help text
            // "X" gives "Доступна версия 2.1. X".
            if (version == null)
            {
                return;
            }
            actionLabel.Text = "Доступна версия " + version + ". " + textПомощьПриОбновлении;
        }

        public void SetDownloadingPercent(int val)
        {
            progressBar.Visible = true;
            // ProgressBar throws on values outside its range, so they are clamped: with the
            // default range 0–100, 120 shows as 100 and -5 as 0. The first call also reveals the
            // bar.
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, val));
        }

        public DialogResult ShowMessageOkCancel(string text)
        {
            return MessageBox.Show(this, text, Text, MessageBoxButtons.OKCancel);
        }

        public string SelectFolderForSave(string fileName)
        {
            using (var dialog = new SaveFileDialog { FileName = fileName })
            {
                // Returns the chosen full path, or null when the user cancels.
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        public void SetEAPWarningVisible(bool visible)
        {
            eapWarningLabel.Visible = visible;
        }
    }
}
