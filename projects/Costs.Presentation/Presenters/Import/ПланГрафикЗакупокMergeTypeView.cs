using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Presenters.Import
{
    /// <summary>
    /// Asks how a plan schedule loaded from ЕИС is merged into the local one: fully, or by adding the
    /// new positions only; when the special purchases differ, also whether they are loaded.
    /// </summary>
    public class ПланГрафикЗакупокMergeTypeView : XtraForm, IПланГрафикЗакупокMergerView
    {
        private readonly RadioButton radioПолный = new RadioButton { Text = "Загрузить план-график из ЕИС полностью (позиции программы заменяются позициями ЕИС)", Dock = DockStyle.Top, Height = 36, Checked = true };
        private readonly RadioButton radioТолькоНовые = new RadioButton { Text = "Добавить только новые позиции из ЕИС", Dock = DockStyle.Top, Height = 28 };
        private readonly CheckEdit checkEditОсобые = new CheckEdit { Text = "Загрузить особые закупки из ЕИС", Dock = DockStyle.Top, Checked = true };
        private readonly LabelControl labelЗаказчик = new LabelControl { Dock = DockStyle.Top, Height = 28 };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Text = "OK", Dock = DockStyle.Right, DialogResult = DialogResult.OK };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Text = "Отмена", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };

        public ПланГрафикЗакупокMergeTypeView()
        {
            Text = "Загрузка плана-графика из ЕИС";
            Size = new Size(560, 230);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            var кнопки = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            кнопки.Controls.Add(simpleButtonOK);
            кнопки.Controls.Add(simpleButtonCancel);

            Controls.Add(checkEditОсобые);
            Controls.Add(radioТолькоНовые);
            Controls.Add(radioПолный);
            Controls.Add(labelЗаказчик);
            Controls.Add(кнопки);
            AcceptButton = simpleButtonOK;
            CancelButton = simpleButtonCancel;
        }

        /// <summary>
        /// Returns no merge type when the user cancels. The special-purchases answer is given only
        /// when they differ; otherwise it stays null.
        /// </summary>
        public (ПланГрафикЗакупокMergeType? ПланГрафикЗакупокMergeType, bool? ИмпортировatьЗакупкиСТекущегоГода) ChooseMergeType(Заказчик заказчик, bool особыеПозицииОтличаются)
        {
            labelЗаказчик.Text = заказчик?.ToString() ?? "";
            checkEditОсобые.Visible = особыеПозицииОтличаются;
            if (ShowDialog() != DialogResult.OK)
            {
                return (null, null);
            }
            var mergeType = radioПолный.Checked ? ПланГрафикЗакупокMergeType.Полный : ПланГрафикЗакупокMergeType.ТолькоНовыеПозиции;
            return (mergeType, особыеПозицииОтличаются ? checkEditОсобые.Checked : (bool?)null);
        }
    }
}
