/*
 * Fixed-size window, centred on screen, holding a message that fills it and an OK button docked
 * along the bottom edge.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation
{
    /// <summary>
    /// Shown at start when the licence refuses to run because more customers are stored than it allows.
    /// </summary>
    public class CustomersLimitBlockedForm : XtraForm
    {
        public CustomersLimitBlockedForm()
        {
            Text = "Проблемы с лицензией";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(460, 150);
            var label = new LabelControl
            {
                Dock = DockStyle.Fill,
                AutoSizeMode = LabelAutoSizeMode.Vertical,
                Text = "Работа программы заблокирована: количество заказчиков в программе больше, чем разрешено лицензией.\r\n" +
                       "Обратитесь в службу техподдержки."
            };
            // The button's DialogResult closes the form with OK when it is shown through
            // ShowDialog, and AcceptButton makes Enter do the same.
            var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
