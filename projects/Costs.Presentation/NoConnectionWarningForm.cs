/*
 * A warning dialog built entirely in code: a message label fills the form above a check box and a
 * row of buttons. The caller reads DialogResult and ПроверятьСеть once it closes.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation
{
    /// <summary>
    /// Tells the user the Internet check failed and offers the network settings; "Настроить" closes with OK.
    /// The check box says whether the check should run again on later starts.
    /// </summary>
    public class NoConnectionWarningForm : XtraForm
    {
        private readonly CheckEdit проверятьСетьCheck = new CheckEdit { Dock = DockStyle.Bottom, Text = "Проверять подключение при запуске" };

        public NoConnectionWarningForm()
        {
            Text = "Нет подключения к Интернету";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(440, 160);
            // Starts checked, so closing without touching the box keeps the check on.
            проверятьСетьCheck.Checked = true;
            var label = new LabelControl
            {
                Dock = DockStyle.Fill,
                AutoSizeMode = LabelAutoSizeMode.Vertical,
                Text = "Не удалось подключиться к Интернету. Часть функций программы будет недоступна.\r\n" +
                       "Проверьте настройки сети (прокси-сервер)."
            };
            // With right-to-left flow, the first button added (Закрыть) sits at the right edge and
            // Настроить sits to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new SimpleButton { Text = "Закрыть", DialogResult = DialogResult.Cancel };
            var settings = new SimpleButton { Text = "Настроить", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(settings);
            // WinForms docks the last-added control first, so the buttons take the very bottom,
            // the check box sits just above them, and the label fills the rest.
            Controls.Add(label);
            Controls.Add(проверятьСетьCheck);
            Controls.Add(buttons);
            // Enter presses Настроить (OK) and Esc presses Закрыть (Cancel).
            AcceptButton = settings;
            CancelButton = cancel;
        }

        public bool ПроверятьСеть => проверятьСетьCheck.Checked;
    }
}
