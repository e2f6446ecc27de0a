/*
 * Builds a two-column form for one penalty accrual. The constructor adds a caption label and an
 * editor row for each field. Init then wraps each editor in a data source and exposes it through
 * the mapping view's properties. Until Init runs, all eight properties are null.
 */
using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.UIMappings;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    /// <summary>
    /// Accrual of a penalty: the party of the contract it is charged to, its kind (fine, late fee, penalty), the code of
    /// the violation, its name, the essence of the violation, the document it is based on, the amount and a note.
    /// </summary>
    public class НачислениеНеустойкиControl : UserControl, IНачислениеНеустойкиMappingView
    {
        /// <summary>
        /// Column 0 holds the captions and column 1 the editors. AutoScroll lets the rows scroll
        /// when the control is shorter than they are.
        /// </summary>
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly ComboBoxEdit сторонаComboBoxEdit = new ComboBoxEdit();
        private readonly ComboBoxEdit типComboBoxEdit = new ComboBoxEdit();
        private readonly ComboBoxEdit кодComboBoxEdit = new ComboBoxEdit();
        private readonly TextEdit наименованиеTextEdit = new TextEdit();
        private readonly MemoEdit сутьНарушенияMemoEdit = new MemoEdit { Height = 50 };
        /// <summary>
        /// The minimum size keeps the nested document control at least 80 px tall inside its
        /// auto-sized row.
        /// </summary>
        private readonly ДокументОНеустойкеControl документОНеустойкеControl = new ДокументОНеустойкеControl { MinimumSize = new System.Drawing.Size(0, 80) };
        private readonly DecimalTextBox amountDecimalTextBox = new DecimalTextBox();
        private readonly MemoEdit примечаниеMemoEdit = new MemoEdit { Height = 50 };

        public НачислениеНеустойкиControl()
        {
            // Captions get a fixed 200 px column, and the editor column takes all the remaining
            // width.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // The order of AddRow calls sets the row order on screen. Inserting a call here moves
            // every later row down by one.
            AddRow("Сторона контракта", сторонаComboBoxEdit);
            AddRow("Тип", типComboBoxEdit);
            AddRow("Код нарушения", кодComboBoxEdit);
            AddRow("Наименование", наименованиеTextEdit);
            AddRow("Суть нарушения", сутьНарушенияMemoEdit);
            AddRow("Документ-основание", документОНеустойкеControl);
            AddRow("Сумма", amountDecimalTextBox);
            AddRow("Примечание", примечаниеMemoEdit);
            Controls.Add(table);
        }

        /// <summary>
        /// Binds the editors; it has to run before the mapping view's sources are used.
        /// </summary>
        public void Init()
        {
            // The three enum editors start at their enum's default value.
            СторонаКонтракта = new EnumDataSource<СторонаКонтракта>(сторонаComboBoxEdit, default(СторонаКонтракта), false).NotNull();
            ТипНеустойки = new EnumDataSource<ТипНеустойки>(типComboBoxEdit, default(ТипНеустойки), false).NotNull();
            PenaltyReasonCode = new EnumDataSource<КодПоказателяНеустойки>(кодComboBoxEdit, default(КодПоказателяНеустойки), false).NotNull();
            // The document control is a composite view, so it is connected through its own adapter
            // rather than a generic data source.
            ДокументОНеустойке = new ДокументОНеустойкеViewToDataSourceAdapter(документОНеустойкеControl);
            Amount = new DecimalDataSource(amountDecimalTextBox).NotNull(decimal.Zero);
            // The three text sources are used without a NotNull wrapper, unlike the enum and
            // amount sources.
            Наименование = new StringDataSourceEx(наименованиеTextEdit);
            СутьНарушения = new StringDataSourceEx(сутьНарушенияMemoEdit);
            Примечание = new StringDataSourceEx(примечаниеMemoEdit);
        }

        /// <summary>
        /// These are assigned only by Init, so reading them before Init gives null.
        /// </summary>
        public IDataSource<СторонаКонтракта> СторонаКонтракта { get; private set; }
        public IDataSource<ТипНеустойки> ТипНеустойки { get; private set; }
        public IDataSource<КодПоказателяНеустойки> PenaltyReasonCode { get; private set; }
        public IDataSource<ДокументОНеустойке> ДокументОНеустойке { get; private set; }
        public IDataSource<decimal> Amount { get; private set; }
        public IDataSource<string> Наименование { get; private set; }
        public IDataSource<string> СутьНарушения { get; private set; }
        public IDataSource<string> Примечание { get; private set; }

        private void AddRow(string caption, Control control)
        {
            // Fill stretches the editor across the whole width of column 1.
            control.Dock = DockStyle.Fill;
            // The post-increment gives this row the old RowCount. The first call gets index 0 and
            // the second gets 1, and RowCount grows by one each time.
            var row = table.RowCount++;
            // An auto-size row takes the height of its tallest control, such as a 50 px memo.
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // A caption is shown with a trailing colon, so "Тип" becomes "Тип:". Anchoring only to
            // the left keeps it at the left of its cell, centred vertically.
            table.Controls.Add(new Label { Text = caption + ":", AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(control, 1, row);
        }
    }
}
