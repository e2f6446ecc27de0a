/*
 * Builds the price window in code as a five-row table. Rows 0 to 2 hold the caption and editor
 * pairs, row 3 holds the contract link, and row 4 holds the buttons. The three editors are exposed
 * through data sources that the presenter reads after closing. SetValue fills them and remembers
 * the registry number for the link. Buttons and link only raise events; closing and deleting are
 * decided by the presenter.
 */
using System;
using System.Windows.Forms;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
    /// <summary>
    /// Window of one market-analysis price: the price, the quantity, the commercial offer and,
    /// for a price from EIS, a link to its contract.
    /// </summary>
    public class РеестроваяЦенаView : BaseView, IРеестроваяЦенаView
    {
        private readonly TextEdit ценаTextEdit = new TextEdit();
        private readonly TextEdit количествоTextEdit = new TextEdit();
        private readonly TextEdit коммерческоеПредложениеTextEdit = new TextEdit();
        private readonly HyperlinkLabelControl контрактLink = new HyperlinkLabelControl();
        private readonly SimpleButton okButton = new SimpleButton { Text = "ОК" };
        private readonly SimpleButton deleteButton = new SimpleButton { Text = "Удалить" };
        /// <summary>
        /// Set only by SetValue and passed as the argument of ОткрытьКонтрактВЕИСClicked; it stays
        /// null until SetValue runs.
        /// </summary>
        private string реестровыйНомер;

        public event EventHandler<string> ОткрытьКонтрактВЕИСClicked;
        public event EventHandler DeleteClicked;
        public event EventHandler OkClicked;

        public РеестроваяЦенаView()
        {
            Name = "РеестроваяЦенаView";
            Text = "Цена";
            Width = 420;
            Height = 260;
            // Column 0 has a fixed 170 width for captions, and column 1 takes the remaining width
            // for editors.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, 0, "Цена, руб.", ценаTextEdit);
            AddRow(table, 1, "Количество", количествоTextEdit);
            AddRow(table, 2, "Коммерческое предложение", коммерческоеПредложениеTextEdit);
            table.Controls.Add(контрактLink, 1, 3);
            // With right-to-left flow, the first added button (OK) sits at the right edge and
            // Delete sits to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(deleteButton);
            table.Controls.Add(buttons, 1, 4);
            Controls.Add(table);

            Цена = new DecimalDataSource(ценаTextEdit, null);
            Количество = new DecimalDataSource(количествоTextEdit, null);
            КоммерческоеПредложение = new StringDataSourceEx(коммерческоеПредложениеTextEdit);

            okButton.Click += (s, e) => OkClicked?.Invoke(this, EventArgs.Empty);
            deleteButton.Click += (s, e) => DeleteClicked?.Invoke(this, EventArgs.Empty);
            // Sends the number stored by SetValue, not the link text.
            контрактLink.Click += (s, e) => ОткрытьКонтрактВЕИСClicked?.Invoke(this, реестровыйНомер);
        }

        public IDataSource<decimal?> Цена { get; }
        public IDataSource<decimal?> Количество { get; }
        public IDataSource<string> КоммерческоеПредложение { get; }

        /// <summary>
        /// Dereferences value, so it must not be null.
        /// </summary>
        public void SetValue(РеестроваяЦенаАнализРынка value)
        {
            Цена.Value = value.Цена;
            Количество.Value = value.Количество;
            КоммерческоеПредложение.Value = value.КоммерческоеПредложение;
            реестровыйНомер = value.РеестровыйНомер;
            SetupКонтрактLink(value);
        }

        private void SetupКонтрактLink(РеестроваяЦенаАнализРынка value)
        {
            // The link shows only for a price from EIS with a registry number. Its text is still
            // set when it is hidden.
            контрактLink.Visible = value.ИзЕис() && !string.IsNullOrEmpty(value.РеестровыйНомер);
            контрактLink.Text = "Контракт " + value.РеестровыйНомер;
        }

        /// <summary>
        /// Places the caption in column 0 and the editor, docked to fill, in column 1 of the given
        /// row.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, int row, string caption, Control editor)
        {
            editor.Dock = DockStyle.Fill;
            table.Controls.Add(new LabelControl { Text = caption }, 0, row);
            table.Controls.Add(editor, 1, row);
        }
    }
}
