using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation
{
    /// <summary>
    /// Warns at start that the licence allows fewer customers than are stored: a description (with the date the
    /// program will be blocked) and the list of customers to remove.
    /// </summary>
    public class CustomersLimitWarningForm : XtraForm
    {
        private readonly LabelControl descriptionLabel = new LabelControl
        {
            Dock = DockStyle.Top,
            AllowHtmlString = true,
            AutoSizeMode = LabelAutoSizeMode.Vertical
        };
        private readonly MemoEdit customersEdit = new MemoEdit { Dock = DockStyle.Fill };

        public CustomersLimitWarningForm()
        {
            Text = "Ограничение лицензии по заказчикам";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(520, 360);
            customersEdit.Properties.ReadOnly = true;
            var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(customersEdit);
            Controls.Add(descriptionLabel);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public string DescriptionLabelText
        {
            get { return descriptionLabel.Text; }
            set { descriptionLabel.Text = value; }
        }

        public string CustomersText
        {
            get { return customersEdit.Text; }
            set { customersEdit.Text = value; }
        }
    }
}
