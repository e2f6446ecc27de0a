/*
 * Lays out the edit form for one purchase plan position specification as a two-column grid of
 * captions and editors, and exposes each editor to the presenter through a data source property.
 * The constructor first creates the editors as fields, then places each one with AddRow in display
 * order, and only then wraps them, so every data source property is set by the time the
 * constructor returns. ОКПД2, ОКВЭД2 and ЕдиницаИзмерения are exposed both as their wrapper types
 * and as plain IDataSource views of the same wrapper objects. While the undeterminable-quantity
 * check box is checked, the quantity editor is disabled.
 */
using System.Drawing;
using System.Windows.Forms;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.ПЗ223;
using Costs.Domain.ReadonlyСправочники;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
    /// <summary>
    /// Спецификация позиции плана закупок 223-ФЗ: коды ОКПД2 и ОКВЭД2, регион и ОКАТО поставки,
    /// количество (или отметка, что его нельзя определить), единица измерения, тип объекта закупки и
    /// дополнительная информация.
    /// </summary>
    public class СпецификацияПозицииПланаЗакупок223EditView : EditorView, IСпецификацияПозицииПланаЗакупок223EditView
    {
        private readonly КлассификаторSelectSingleControl окпд2Control = new КлассификаторSelectSingleControl();
        private readonly КлассификаторSelectSingleControl оквэд2Control = new КлассификаторSelectSingleControl();
        private readonly ЕдиницаИзмеренияLookupControl единицаИзмеренияLookupControl = new ЕдиницаИзмеренияLookupControl();
        private readonly TextEdit регионПоставкиTextEdit = new TextEdit();
        private readonly TextEdit окатоTextEdit = new TextEdit();
        private readonly TextEdit количествоTextEdit = new TextEdit();
        private readonly CheckEdit невозможноОпределитьКоличествоCheckEdit = new CheckEdit { Text = "Невозможно определить количество" };
        private readonly ComboBoxEdit типОбъектаЗакупкиComboBoxEdit = new ComboBoxEdit();
        private readonly MemoEdit допИнформацияMemoEdit = new MemoEdit { Height = 60 };

        public СпецификацияПозицииПланаЗакупок223EditView()
        {
            Name = "СпецификацияПозицииПланаЗакупок223EditView";
            Text = "Спецификация позиции плана закупок";
            ClientSize = new Size(640, 420);

            // Captions get a fixed 200-pixel column and the editors share all remaining width;
            // AutoScroll lets the rows scroll when the form is shorter than the grid.
            var panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(panel, "ОКПД2", окпд2Control);
            AddRow(panel, "ОКВЭД2", оквэд2Control);
            AddRow(panel, "Тип объекта закупки", типОбъектаЗакупкиComboBoxEdit);
            AddRow(panel, "Регион поставки", регионПоставкиTextEdit);
            AddRow(panel, "ОКАТО", окатоTextEdit);
            AddRow(panel, "Количество", количествоTextEdit);
            // An empty caption keeps the check box in the editor column, directly under the
            // quantity it controls.
            AddRow(panel, "", невозможноОпределитьКоличествоCheckEdit);
            AddRow(panel, "Единица измерения", единицаИзмеренияLookupControl);
            AddRow(panel, "Дополнительная информация", допИнформацияMemoEdit);
            Controls.Add(panel);
            // Bringing the filled panel to the front makes WinForms dock it last, so it takes only
            // the space left by any other docked controls of the view.
            panel.BringToFront();

            // The wrappers need the editor controls already built, so they are created after the
            // layout step.
            ОКПД2Wrapper = new DataSourceWrapperBad<string, КлассификаторSelectSingleControl>(окпд2Control);
            ОКВЭД2Wrapper = new DataSourceWrapperBad<string, КлассификаторSelectSingleControl>(оквэд2Control);
            ЕдиницаИзмеренияWrapper = new DataSourceWrapperBad<ЕдиницаИзмерения, ЕдиницаИзмеренияLookupControl>(единицаИзмеренияLookupControl);
            РегионПоставки = new StringDataSourceEx(регионПоставкиTextEdit);
            ОКАТО = new StringDataSourceEx(окатоTextEdit);
            // Quantity is nullable, so an empty editor can stand for no quantity at all.
            Количество = new DecimalDataSource(количествоTextEdit, (decimal?)null);
            НевозможноОпределитьКоличество = new CheckEditDataSource(невозможноОпределитьКоличествоCheckEdit);
            ТипОбъектаЗакупки = new EnumDataSource<ТипОбъектаЗакупки>(типОбъектаЗакупкиComboBoxEdit, default(ТипОбъектаЗакупки), false).NotNull();
            ДопИнформация = new StringDataSourceEx(допИнформацияMemoEdit);

            // A quantity that cannot be determined is left empty.
            невозможноОпределитьКоличествоCheckEdit.CheckedChanged += (s, e) =>
                количествоTextEdit.Enabled = !невозможноОпределитьКоличествоCheckEdit.Checked;
        }

        private static void AddRow(TableLayoutPanel panel, string caption, Control control)
        {
            control.Dock = DockStyle.Fill;
            // RowCount++ yields the old count, so the first call fills row 0 and after the nine
            // calls here RowCount is 9.
            var row = panel.RowCount++;
            panel.Controls.Add(new LabelControl { Text = caption, Dock = DockStyle.Fill }, 0, row);
            // The caption goes in column 0 and the editor in column 1 of the same row, so captions
            // and editors stay paired.
            panel.Controls.Add(control, 1, row);
        }

        protected override string EntityName => "Спецификация позиции плана закупок";

        public DataSourceWrapperBad<string, КлассификаторSelectSingleControl> ОКПД2Wrapper { get; }

        public DataSourceWrapperBad<string, КлассификаторSelectSingleControl> ОКВЭД2Wrapper { get; }

        public DataSourceWrapperBad<ЕдиницаИзмерения, ЕдиницаИзмеренияLookupControl> ЕдиницаИзмеренияWrapper { get; }

        /// <summary>
        /// This returns the same wrapper object as ОКВЭД2Wrapper, so binding through either
        /// property reads and writes the same control.
        /// </summary>
        public IDataSource<string> ОКВЭД2 => ОКВЭД2Wrapper;

        public IDataSource<string> ОКПД2 => ОКПД2Wrapper;

        public IDataSource<string> РегионПоставки { get; }

        public IDataSource<string> ОКАТО { get; }

        public IDataSource<decimal?> Количество { get; }

        public IDataSource<bool> НевозможноОпределитьКоличество { get; }

        /// <summary>
        /// Shares ЕдиницаИзмеренияWrapper, so both properties act on the same lookup control.
        /// </summary>
        public IDataSource<ЕдиницаИзмерения> ЕдиницаИзмерения => ЕдиницаИзмеренияWrapper;

        public IDataSource<string> ДопИнформация { get; }

        public IDataSource<ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; }
    }
}
