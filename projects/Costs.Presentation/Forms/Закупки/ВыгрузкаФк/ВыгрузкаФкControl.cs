/*
 * Puts two radio buttons in a captioned DevExpress group box, with the contract option checked at
 * construction. CheckedKind turns the buttons into a ВыгрузкаKind value, and the two Enabled
 * properties lock either option independently.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Forms.Закупки.ВыгрузкаФк
{
    /// <summary>
    /// A captioned choice between the two treasury (ФК) uploads of a purchase: the contract or its execution.
    /// CheckedKind is the chosen one; either choice can be switched off.
    /// </summary>
    public class ВыгрузкаФкControl : XtraUserControl
    {
        public enum ВыгрузкаKind
        {
            Контракт,
            Исполнение
        }

        private readonly GroupControl groupControl = new GroupControl { Dock = DockStyle.Fill };
        private readonly RadioButton контрактRadioButton = new RadioButton { Text = "Контракт", Dock = DockStyle.Top };
        private readonly RadioButton исполнениеRadioButton = new RadioButton { Text = "Исполнение", Dock = DockStyle.Top };

        public ВыгрузкаФкControl()
        {
            // Top-docked controls stack with the last one added at the top, so adding Исполнение
            // first places Контракт above it.
            groupControl.Controls.Add(исполнениеRadioButton);
            groupControl.Controls.Add(контрактRadioButton);
            Controls.Add(groupControl);
            контрактRadioButton.Checked = true;
        }

        public string Caption
        {
            get => groupControl.Text;
            set => groupControl.Text = value;
        }

        public ВыгрузкаKind CheckedKind
        {
            // Only a checked Исполнение button reads as Исполнение, so a state with neither button
            // checked reads as Контракт.
            get => исполнениеRadioButton.Checked ? ВыгрузкаKind.Исполнение : ВыгрузкаKind.Контракт;
            set
            {
                // Both buttons are assigned, so the result does not depend on which button was
                // checked before.
                исполнениеRadioButton.Checked = value == ВыгрузкаKind.Исполнение;
                контрактRadioButton.Checked = value == ВыгрузкаKind.Контракт;
            }
        }

        public bool КонтрактEnabled
        {
            get => контрактRadioButton.Enabled;
            set => контрактRadioButton.Enabled = value;
        }

        public bool ИсполнениеEnabled
        {
            get => исполнениеRadioButton.Enabled;
            set => исполнениеRadioButton.Enabled = value;
        }
    }
}
