using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{
    /// <summary>
    /// Lists, one per line, the 223-FZ contract executions of a purchase found in the EIS that could not be loaded
    /// (shown from the import search grid).
    /// </summary>
    public class NotOkContractPerformance223InfoView : XtraForm
    {
        private readonly MemoEdit infoMemoEdit = new MemoEdit { Dock = DockStyle.Fill };

        public NotOkContractPerformance223InfoView()
        {
            Text = "Не загруженные сведения об исполнении (223-ФЗ)";
            ClientSize = new Size(600, 300);
            StartPosition = FormStartPosition.CenterParent;
            infoMemoEdit.Properties.ReadOnly = true;
            Controls.Add(infoMemoEdit);
        }

        public void AddInfo(IEnumerable<string> infos)
        {
            foreach (var info in infos)
            {
                infoMemoEdit.Text += (infoMemoEdit.Text.Length > 0 ? "\r\n" : "") + info;
            }
        }
    }
}
