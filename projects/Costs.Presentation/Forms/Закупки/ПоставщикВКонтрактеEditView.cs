/*
 * Edits one contract supplier in a modal dialog through a working copy. Init must come before
 * Edit, which reads the reference-book suppliers through the factory it stores. Edit copies the
 * given supplier, fills the combo and the text boxes, and shows the dialog. Choosing a
 * reference-book entry copies its details into the working copy. On OK the text boxes are written
 * back, and the result is either returned as new or copied into the given supplier without its id.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Costs.Presentation;
using DevExpress.XtraEditors;

namespace Costs.Forms.Закупки
{
    /// <summary>
    /// Dialog for one supplier of a contract: a supplier may be taken from the suppliers reference book (its details
    /// are copied, not linked), and the name, INN, KPP and legal address can be corrected by hand. Edit returns the
    /// edited supplier and whether the dialog was accepted; a cancelled dialog leaves the given supplier untouched.
    /// </summary>
    public class ПоставщикВКонтрактеEditView : XtraForm
    {
        private readonly ComboBox справочникComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly TextEdit наименованиеTextEdit = new TextEdit { Dock = DockStyle.Fill };
        private readonly TextEdit иннTextEdit = new TextEdit { Dock = DockStyle.Fill };
        private readonly TextEdit кппTextEdit = new TextEdit { Dock = DockStyle.Fill };
        private readonly TextEdit юрАдресTextEdit = new TextEdit { Dock = DockStyle.Fill };
        private IUIFactory ui;
        /// <summary>
        /// Working copy for the current Edit call; each call replaces it.
        /// </summary>
        private ПоставщикВКонтракте edited;

        public ПоставщикВКонтрактеEditView()
        {
            Text = "Поставщик";
            Width = 600;
            Height = 260;
            StartPosition = FormStartPosition.CenterParent;

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, "Из справочника", справочникComboBox);
            AddRow(table, "Наименование", наименованиеTextEdit);
            AddRow(table, "ИНН", иннTextEdit);
            AddRow(table, "КПП", кппTextEdit);
            AddRow(table, "Юридический адрес", юрАдресTextEdit);

            var okButton = new SimpleButton { Text = "ОК", DialogResult = DialogResult.OK };
            var cancelButton = new SimpleButton { Text = "Отмена", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancelButton);
            // With right-to-left flow, the first-added Отмена sits at the right edge and ОК to its
            // left; both buttons set DialogResult and so close the form.
            buttons.Controls.Add(okButton);
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;

            справочникComboBox.SelectedIndexChanged += СправочникComboBox_SelectedIndexChanged;
        }

        public void Init(IUIFactory ui)
        {
            this.ui = ui;
        }

        /// <summary>
        /// A null supplier gives a new one; an existing one is changed in place only when the dialog is accepted.
        /// </summary>
        public (ПоставщикВКонтракте, bool) Edit(ПоставщикВКонтракте поставщик)
        {
            // Edit works on a copy, and the branch is set from the original explicitly.
            edited = new ПоставщикВКонтракте(поставщик);
            if (поставщик != null)
            {
                edited.Филиал = поставщик.Филиал;
            }

            справочникComboBox.Items.Clear();
            // The list is rebuilt on each call and ordered by the same ToString text the combo
            // displays.
            справочникComboBox.Items.AddRange(ui.ServiceFactory.GetПоставщикService().GetAll().OrderBy(x => x.ToString()).Cast<object>().ToArray());
            ShowEdited();

            if (ShowDialog() != DialogResult.OK)
            {
                // On cancel the original comes back with false; changes, including a
                // reference-book pick, stay in the discarded copy.
                return (поставщик, false);
            }

            // The text boxes win over the copy, so hand corrections made after a reference-book
            // pick are kept.
            edited.Наименование = наименованиеTextEdit.Text;
            edited.ИНН = иннTextEdit.Text;
            edited.КПП = кппTextEdit.Text;
            edited.Юр_адрес = юрАдресTextEdit.Text;

            if (поставщик == null)
            {
                return (edited, true);
            }

            // Copying without the id keeps the caller's instance and its identity, and that
            // instance is returned.
            edited.CopyWithoutIdTo(поставщик);
            return (поставщик, true);
        }

        private void СправочникComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection gives a null SelectedItem, and then nothing is copied.
            if (справочникComboBox.SelectedItem is Поставщик выбранный)
            {
                // The branch is saved and put back, so a reference-book pick never changes it.
                var филиал = edited.Филиал;
                выбранный.CopyWithoutIdTo(edited);
                edited.Филиал = филиал;
                // This overwrites anything typed into the four text boxes.
                ShowEdited();
            }
        }

        private void ShowEdited()
        {
            наименованиеTextEdit.Text = edited.Наименование;
            иннTextEdit.Text = edited.ИНН;
            кппTextEdit.Text = edited.КПП;
            юрАдресTextEdit.Text = edited.Юр_адрес;
        }

        private static void AddRow(TableLayoutPanel table, string caption, Control control)
        {
            var row = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new Label { Text = caption + ":", AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(control, 1, row);
        }
    }
}
