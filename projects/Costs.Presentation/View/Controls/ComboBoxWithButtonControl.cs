using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// A drop-down list with a "..." button beside it (the contract's budget funds, the customer's payment details).
    /// The data source fills and reads ComboBox; the button opens the dictionary the list comes from.
    /// TooltipContent, when set, is shown over the list.
    /// </summary>
    public class ComboBoxWithButtonControl : XtraUserControl
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string tooltipContent;

        public ComboBoxEdit ComboBox { get; } = new ComboBoxEdit { Dock = DockStyle.Fill };

        public SimpleButton Button { get; } = new SimpleButton { Dock = DockStyle.Right, Text = "...", Width = 24 };

        public string TooltipContent
        {
            get => tooltipContent;
            set
            {
                tooltipContent = value;
                toolTip.SetToolTip(ComboBox, value);
            }
        }

        public ComboBoxWithButtonControl()
        {
            ComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Controls.Add(ComboBox);
            Controls.Add(Button);
            Height = 20;
        }
    }
}
