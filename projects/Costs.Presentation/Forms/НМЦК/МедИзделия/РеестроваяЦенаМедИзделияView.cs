/*
 * Shows one registry price of a medical device in a two-column table of captions and editors, with
 * OK and Delete buttons. SetValue fills the editors from a РеестроваяЦенаМедИзделия, turns editing
 * off for prices whose source is ИзExcel, and shows the contract link only for ЕИС or contract
 * prices that have a registry number. Edits are read back through the data sources. A change of
 * unit price or VAT rate raises НадоОбновитьЦенуВРасчет, and the subscriber recomputes the price;
 * the view does no arithmetic.
 */
using System;
using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
    /// <summary>
    /// Window of one registry price of a medical device: the unit price with VAT, the VAT rate,
    /// the price used in the calculation, the quantity, the commercial offer and, for a price
    /// from EIS, a link to its contract. A change of the unit price or the VAT rate asks the
    /// presenter to recount the price used in the calculation.
    /// </summary>
    public class РеестроваяЦенаМедИзделияView : BaseView, IРеестроваяЦенаМедИзделияView
    {
        private readonly TextEdit ценаЗаЕдиницуTextEdit = new TextEdit();
        private readonly ComboBoxEdit ставкаНдсComboBoxEdit = new ComboBoxEdit();
        private readonly TextEdit ценаДляРасчетаTextEdit = new TextEdit();
        private readonly TextEdit количествоTextEdit = new TextEdit();
        private readonly TextEdit коммерческоеПредложениеTextEdit = new TextEdit();
        private readonly HyperlinkLabelControl контрактLink = new HyperlinkLabelControl();
        private readonly SimpleButton okButton = new SimpleButton { Text = "ОК" };
        private readonly SimpleButton deleteButton = new SimpleButton { Text = "Удалить" };
        /// <summary>
        /// Kept from the last SetValue and sent with the contract link click; it is null before any
        /// SetValue.
        /// </summary>
        private string реестровыйНомер;

        public event EventHandler<string> ОткрытьКонтрактВЕИСClicked;
        public event EventHandler DeleteClicked;
        public event EventHandler OkClicked;
        /// <summary>
        /// Carries no data; the subscriber reads the new values from the data sources.
        /// </summary>
        public event EventHandler НадоОбновитьЦенуВРасчет;

        public РеестроваяЦенаМедИзделияView()
        {
            Name = "РеестроваяЦенаМедИзделияView";
            Text = "Цена";
            Width = 460;
            Height = 300;
            // The first column is a fixed 190 px for captions and the second takes the remaining
            // width. Rows 0–4 hold editors, row 5 the contract link and row 6 the buttons.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 7 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, 0, "Цена за единицу с НДС, руб.", ценаЗаЕдиницуTextEdit);
            AddRow(table, 1, "Ставка НДС", ставкаНдсComboBoxEdit);
            AddRow(table, 2, "Цена для расчета, руб.", ценаДляРасчетаTextEdit);
            AddRow(table, 3, "Количество", количествоTextEdit);
            AddRow(table, 4, "Коммерческое предложение", коммерческоеПредложениеTextEdit);
            table.Controls.Add(контрактLink, 1, 5);
            // With right-to-left flow, okButton, added first, sits rightmost and Delete sits to
            // its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(deleteButton);
            table.Controls.Add(buttons, 1, 6);
            Controls.Add(table);

            ЦенаЗаЕдиницу = new DecimalDataSource(ценаЗаЕдиницуTextEdit, (decimal?)null);
            // The rate defaults to СтавкиНДС._0 and is wrapped with NotNull, matching the
            // non-nullable IDataSource<СтавкиНДС>. The quantity is handled the same way with 0.
            СтавкиНдс = new EnumDataSource<СтавкиНДС>(ставкаНдсComboBoxEdit, СтавкиНДС._0).NotNull();
            ЦенаДляРасчета = new DecimalDataSource(ценаДляРасчетаTextEdit, (decimal?)null);
            Количество = new DecimalDataSource(количествоTextEdit, (decimal?)0).NotNull(0);
            КоммерческоеПредложение = new StringDataSourceEx(коммерческоеПредложениеTextEdit);

            // Only the unit price and the VAT rate trigger a recount. Edits to the calculation
            // price, the quantity or the offer do not.
            ЦенаЗаЕдиницу.ValueChanged += (s, e) => НадоОбновитьЦенуВРасчет?.Invoke(this, EventArgs.Empty);
            СтавкиНдс.ValueChanged += (s, e) => НадоОбновитьЦенуВРасчет?.Invoke(this, EventArgs.Empty);
            okButton.Click += (s, e) => OkClicked?.Invoke(this, EventArgs.Empty);
            deleteButton.Click += (s, e) => DeleteClicked?.Invoke(this, EventArgs.Empty);
            контрактLink.Click += (s, e) => ОткрытьКонтрактВЕИСClicked?.Invoke(this, реестровыйНомер);
        }

        public IDataSource<decimal?> ЦенаЗаЕдиницу { get; }
        public IDataSource<decimal?> ЦенаДляРасчета { get; }
        public IDataSource<СтавкиНДС> СтавкиНдс { get; }
        public IDataSource<string> КоммерческоеПредложение { get; }
        public IDataSource<decimal> Количество { get; }

        public void SetValue(РеестроваяЦенаМедИзделия value)
        {
            // The unit-price editor shows ЦенаИзКонтракта, and the calculation-price editor shows
            // ЦенаБезНдс.
            ЦенаЗаЕдиницу.Value = value.ЦенаИзКонтракта;
            СтавкиНдс.Value = value.СтавкаНдс;
            ЦенаДляРасчета.Value = value.ЦенаБезНдс;
            Количество.Value = value.Количество;
            КоммерческоеПредложение.Value = value.КоммерческоеПредложение;
            реестровыйНомер = value.РеестровыйНомер;
            // A price loaded from the registry file is shown as it is and cannot be edited here.
            var editable = value.Источник != ИсточникЦены.ИзExcel;
            // The chained assignment gives all five editors the same Enabled value. The link and
            // the buttons are not affected, so OK and Delete stay active for Excel prices.
            ценаЗаЕдиницуTextEdit.Enabled = ставкаНдсComboBoxEdit.Enabled = ценаДляРасчетаTextEdit.Enabled =
                количествоTextEdit.Enabled = коммерческоеПредложениеTextEdit.Enabled = editable;
            // For example, a ИзЕИС price with an empty number hides the link, and so does any
            // other source, even with a number.
            контрактLink.Visible = (value.Источник == ИсточникЦены.ИзЕИС || value.Источник == ИсточникЦены.ИзКонтрактов) && !string.IsNullOrEmpty(value.РеестровыйНомер);
            // The text is set even when the link is hidden.
            контрактLink.Text = "Контракт " + value.РеестровыйНомер;
        }

        private static void AddRow(TableLayoutPanel table, int row, string caption, Control editor)
        {
            // Each editor fills its cell in column 1, with its caption in column 0 of the same
            // row.
            editor.Dock = DockStyle.Fill;
            table.Controls.Add(new LabelControl { Text = caption }, 0, row);
            table.Controls.Add(editor, 1, row);
        }
    }
}
