/*
 * Implements IErrorsView by showing the text of a ValidationResult in an XtraMessageBox with an OK
 * button and an error icon, using Title as the caption.
 */
using DevExpress.XtraEditors;
using Mirivex.Clr.Standard;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
    public class MessageBoxErrorsView : IErrorsView
    {
        public string Title { get; set; }

        public void Show(ValidationResult errors)
        {
            XtraMessageBox.Show(errors.ToString(), Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
