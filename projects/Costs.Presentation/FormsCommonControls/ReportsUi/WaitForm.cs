/*
 * Borderless, topmost status form shown while a report is generated. It shows centred text, with a
 * default message when none is given, and is owned by the main window.
 */
using System.Windows.Forms;

namespace Costs.Presentation.FormsCommonControls.ReportsUi
{
    public partial class WaitForm : Form
    {
        private readonly IWin32Window _mainForm;

        public string Текст
        {
            get => StateLabel.Text;
            set => StateLabel.Text = value;
        }

        public WaitForm(IWin32Window mainForm, string текст = null)
        {
            InitializeComponent();
            _mainForm = mainForm;
            Текст = текст ?? "Идет генерация отчета, пожалуйста, подождите...";
        }

        public void Показать()
        {
            // Refresh right after Show paints the label at once, before the caller goes on with
            // its work.
            Show(_mainForm);
            Refresh();
        }

        public void Скрыть()
        {
            Hide();
        }
    }
}
