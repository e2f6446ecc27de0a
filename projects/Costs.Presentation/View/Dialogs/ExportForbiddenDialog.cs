/*
 * Shows a fixed-size modal notice that the licence forbids export: a message fills the form above
 * a bottom panel that holds one Close button.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation.View.Dialogs
{
    /// <summary>
    /// Tells the user that the licence does not allow exporting. It has only a Close button, which
    /// closes it with Cancel, so the export stays refused.
    /// </summary>
    public class ExportForbiddenDialog : XtraForm
    {
        public ExportForbiddenDialog()
        {
            Text = "Лицензия";
            ClientSize = new Size(420, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            // The button carries DialogResult.Cancel, so a click closes a ShowDialog call with
            // Cancel without any click handler.
            var closeButton = new SimpleButton { Text = "Закрыть", DialogResult = DialogResult.Cancel, Size = new Size(90, 26) };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            // The button sits 12 px from the panel's right edge (420 - 90 - 12 = 318); the right
            // anchor keeps that gap if the panel widens.
            closeButton.Location = new Point(ClientSize.Width - closeButton.Width - 12, 7);
            closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttons.Controls.Add(closeButton);

            var message = new LabelControl
            {
                Text = "Ваша лицензия не позволяет выполнять экспорт.\r\nДля экспорта данных необходима лицензия с правом экспорта.",
                Dock = DockStyle.Fill,
                Padding = new Padding(12)
            };

            // The button panel is added last, so it docks first and takes the bottom 40 px; the
            // Fill label gets the rest.
            Controls.Add(message);
            Controls.Add(buttons);
            // Enter and Esc both press the one Close button, so either key closes the dialog with
            // Cancel.
            AcceptButton = closeButton;
            CancelButton = closeButton;
        }
    }
}
