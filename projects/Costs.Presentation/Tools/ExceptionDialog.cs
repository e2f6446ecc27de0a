/*
 * Builds and shows a modal message dialog with an optional icon, a message, a scrollable details
 * box, a footer and up to three buttons, all at fixed pixel positions. Every public Show... method
 * passes to the private Show. It builds the form, runs it modally over the owner when the owner is
 * a window, reads the result stored by the clicked button, and disposes the form. A Terminate
 * result exits the process with code 1 before control returns to the caller; any other result is
 * returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Tools
{
    /// <summary>
    /// A plain error/warning/information dialog: caption, message, optional details (stack trace)
    /// in a read-only box, and the buttons the caller asks for (Close, Continue, Terminate).
    /// Terminate ends the program.
    /// </summary>
    public class ExceptionDialog : XtraForm
    {
        /// <summary>
        /// Default for closes that don't come from a button click, such as the title-bar close box,
        /// so those return Close.
        /// </summary>
        private ExceptionDialogResult _result = ExceptionDialogResult.Close;

        private ExceptionDialog(string title, string message, string details, ExceptionDialogExtraButtons buttons,
            ExceptionDialogIcon icon, string footer, bool topMost)
        {
            Text = title ?? string.Empty;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = topMost;
            TopMost = topMost;
            // Without details the form is 170 pixels tall; with details it is 360, to fit the
            // 190-pixel box that starts at y 108. The footer and buttons are positioned from this
            // height, so it must be set before they are created.
            ClientSize = new Size(520, string.IsNullOrEmpty(details) ? 170 : 360);

            var iconBox = new PictureBox { Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.CenterImage };
            var systemIcon = GetIcon(icon);
            // Any other icon value gives null, which leaves the picture box empty while still
            // keeping its space.
            if (systemIcon != null)
                iconBox.Image = systemIcon.ToBitmap();

            var messageLabel = new Label
            {
                Text = message ?? string.Empty,
                Location = new Point(56, 12),
                Size = new Size(452, 90),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            Controls.Add(iconBox);
            Controls.Add(messageLabel);

            if (!string.IsNullOrEmpty(details))
            {
                var detailsBox = new TextBox
                {
                    Multiline = true,
                    ReadOnly = true,
                    ScrollBars = ScrollBars.Both,
                    WordWrap = false,
                    Text = details,
                    Location = new Point(12, 108),
                    Size = new Size(496, 190),
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
                };
                Controls.Add(detailsBox);
            }

            if (!string.IsNullOrEmpty(footer))
            {
                // Sits 58 pixels above the bottom, just over the button row: at y 302 with
                // details, 112 without.
                Controls.Add(new Label
                {
                    Text = footer,
                    AutoSize = true,
                    Location = new Point(12, ClientSize.Height - 58),
                    Anchor = AnchorStyles.Bottom | AnchorStyles.Left
                });
            }

            // Buttons are laid out right to left, starting 12 pixels inside the right edge, and
            // each AddButton returns the next right edge. On the 520-wide form the first visible
            // button spans 378–508, the second 240–370 and the third 102–232.
            var right = ClientSize.Width - 12;
            // Close is shown only when the requested buttons share no bit with
            // TerminateOrContinue, so asking for Terminate or Continue replaces Close.
            right = AddButton("Закрыть", ExceptionDialogResult.Close, right, (buttons & ExceptionDialogExtraButtons.TerminateOrContinue) == 0);
            if ((buttons & ExceptionDialogExtraButtons.Terminate) != 0)
                right = AddButton("Завершить работу", ExceptionDialogResult.Terminate, right, true);
            if ((buttons & ExceptionDialogExtraButtons.Continue) != 0)
                AddButton("Продолжить", ExceptionDialogResult.Continue, right, true);
        }

        private int AddButton(string text, ExceptionDialogResult result, int right, bool visible)
        {
            // A hidden button takes no space, so the next button reuses the same right edge.
            if (!visible)
                return right;
            var button = new SimpleButton { Text = text, Size = new Size(130, 26) };
            button.Location = new Point(right - button.Width, ClientSize.Height - 36);
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button.Click += (s, e) =>
            {
                _result = result;
                Close();
            };
            Controls.Add(button);
            // Each non-Terminate button becomes the Escape button in turn, and the last one added
            // wins: Continue when present, otherwise Close. Escape therefore never ends the
            // program.
            if (result != ExceptionDialogResult.Terminate)
                CancelButton = button;
            return button.Left - 8;
        }

        private static Icon GetIcon(ExceptionDialogIcon icon)
        {
            switch (icon)
            {
                case ExceptionDialogIcon.Information:
                    return SystemIcons.Information;
                case ExceptionDialogIcon.Warning:
                    return SystemIcons.Warning;
                case ExceptionDialogIcon.Error:
                    return SystemIcons.Error;
                default:
                    return null;
            }
        }

        public static ExceptionDialogResult ShowError(string title, string message, string details = null, object owner = null,
            ExceptionDialogExtraButtons buttons = ExceptionDialogExtraButtons.Default, ExceptionDialogIcon icon = ExceptionDialogIcon.Error,
            string footer = null, bool topMost = false)
        {
            return Show(title, message, details, owner, buttons, icon, footer, topMost);
        }

        public static ExceptionDialogResult ShowWarning(string title, string message, string details = null, object owner = null,
            ExceptionDialogExtraButtons buttons = ExceptionDialogExtraButtons.Default, ExceptionDialogIcon icon = ExceptionDialogIcon.Warning,
            string footer = null, bool topMost = false)
        {
            return Show(title, message, details, owner, buttons, icon, footer, topMost);
        }

        public static ExceptionDialogResult ShowInformation(string title, string message, string details = null, object owner = null,
            ExceptionDialogExtraButtons buttons = ExceptionDialogExtraButtons.Default, ExceptionDialogIcon icon = ExceptionDialogIcon.Information,
            string footer = null, bool topMost = false)
        {
            return Show(title, message, details, owner, buttons, icon, footer, topMost);
        }

        public static ExceptionDialogResult ShowException(Exception exception, string title, object owner = null)
        {
            // The dialog exception supplies its own title, text and owner, so the title argument
            // is not used on this path.
            if (exception is ExceptionDialogException dialogException)
                return ShowException(dialogException);
            // A null exception gives an empty message and no details, so the short layout is used.
            return Show(title, exception?.Message, exception?.ToString(), owner, ExceptionDialogExtraButtons.Default,
                ExceptionDialogIcon.Error, null, false);
        }

        public static ExceptionDialogResult ShowException(ExceptionDialogException exception)
        {
            // Details come from the inner exception rather than this exception's own trace.
            // Without an inner exception the short layout is used.
            return Show(exception.Title, exception.Message, exception.InnerException?.ToString(), exception.Owner,
                ExceptionDialogExtraButtons.Default, ExceptionDialogIcon.Error, null, false);
        }

        private static ExceptionDialogResult Show(string title, string message, string details, object owner,
            ExceptionDialogExtraButtons buttons, ExceptionDialogIcon icon, string footer, bool topMost)
        {
            ExceptionDialogResult result;
            using (var dialog = new ExceptionDialog(title, message, details, buttons, icon, footer, topMost))
            {
                // An owner that is null or not a window still gets a modal dialog, just without a
                // parent.
                var window = owner as IWin32Window;
                if (window != null)
                    dialog.ShowDialog(window);
                else
                    dialog.ShowDialog();
                // Read inside the using block, before the form is disposed.
                result = dialog._result;
            }

            // The process ends here with exit code 1, after the dialog is disposed, so the caller
            // never gets Terminate back.
            if (result == ExceptionDialogResult.Terminate)
                Environment.Exit(1);
            return result;
        }
    }
}
