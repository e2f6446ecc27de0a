/*
 * Tender documentation panel: a two-column table that pairs a caption with an editor for each
 * field, with every editor wrapped in a data source for the mapping interface. The fee checkbox
 * enables or disables the three fee fields, both at construction and on every change. The
 * payment-details source depends on the customer and the details directory, so it is created only
 * in Init. After that, OnПлатежныеРеквизитыЗаказчикаСправочникChanged passes directory changes on
 * to it. Calling that method, or reading ПлатежныеРеквизиты, before Init finds no source.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков;
using Costs.Presentation.Presenters.DataSources;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Controls;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// The tender documentation block of a notice: how, when and where the documentation is given out,
    /// and, when a fee is charged, its amount, payment order and the customer's payment details.
    /// </summary>
    public class КонкурснаяДокументацияControl : XtraUserControl, IКонкурснаяДокументацияView
    {
        private readonly MemoEdit способыПредоставленияMemoEdit = new MemoEdit();
        private readonly DateEdit датаНачалаDateEdit = new DateEdit();
        private readonly DateEdit датаОкончанияDateEdit = new DateEdit();
        private readonly MemoEdit местоПредоставленияMemoEdit = new MemoEdit();
        private readonly MemoEdit порядокПредоставленияMemoEdit = new MemoEdit();
        private readonly CheckEdit платаCheckEdit = new CheckEdit { Text = "Плата за предоставление конкурсной документации" };
        private readonly TextEdit размерПлатыTextEdit = new TextEdit();
        private readonly MemoEdit порядокВнесенияMemoEdit = new MemoEdit();
        private readonly ComboBoxWithButtonControl платежныеРеквизитыControl = new ComboBoxWithButtonControl();
        /// <summary>
        /// Null until Init runs; Init is the only place that assigns it.
        /// </summary>
        private ПлатежныеРеквизитыComboDataSource платежныеРеквизитыDataSource;

        public IDataSource<string> СпособыПредоставления { get; }
        public IDataSource<DateTime?> ДатаИВремяНачалаПредоставления { get; }
        public IDataSource<DateTime?> ДатаИВремяОкончанияПредоставления { get; }
        public IDataSource<string> МестоПредоставления { get; }
        public IDataSource<string> ПорядокПредоставления { get; }
        public IDataSource<bool> ПлатаЗаПредоставлениеКонкурснойДокументации { get; }
        public IDataSource<string> ПорядокВнесенияДенежныхСредств { get; }
        public IDataSource<decimal?> РазмерПлаты { get; }
        /// <summary>
        /// Exists only after Init, as in the security panels' payment details.
        /// </summary>
        public IDataSource<ПлатежныеРеквизитыValue> ПлатежныеРеквизиты => платежныеРеквизитыDataSource;

        /// <summary>
        /// The first column sizes itself to the widest caption and the second takes all the
        /// remaining width. Because AddRow adds a label and then an editor, the two-column table
        /// fills one row per call.
        /// </summary>
        public КонкурснаяДокументацияControl()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, "Способы предоставления", способыПредоставленияMemoEdit);
            AddRow(table, "Дата и время начала предоставления", датаНачалаDateEdit);
            AddRow(table, "Дата и время окончания предоставления", датаОкончанияDateEdit);
            AddRow(table, "Место предоставления", местоПредоставленияMemoEdit);
            AddRow(table, "Порядок предоставления", порядокПредоставленияMemoEdit);
            // An empty caption keeps the checkbox in the editor column, aligned with the other
            // fields.
            AddRow(table, "", платаCheckEdit);
            AddRow(table, "Размер платы", размерПлатыTextEdit);
            AddRow(table, "Порядок внесения денежных средств", порядокВнесенияMemoEdit);
            AddRow(table, "Платежные реквизиты", платежныеРеквизитыControl);
            Controls.Add(table);

            СпособыПредоставления = new AutoCompleteStringDataSource(способыПредоставленияMemoEdit);
            ДатаИВремяНачалаПредоставления = new DateTimeDataSource(датаНачалаDateEdit);
            ДатаИВремяОкончанияПредоставления = new DateTimeDataSource(датаОкончанияDateEdit);
            МестоПредоставления = new AutoCompleteStringDataSource(местоПредоставленияMemoEdit);
            ПорядокПредоставления = new AutoCompleteStringDataSource(порядокПредоставленияMemoEdit);
            ПлатаЗаПредоставлениеКонкурснойДокументации = new CheckEditDataSource(платаCheckEdit);
            РазмерПлаты = new DecimalDataSource(размерПлатыTextEdit, null);
            ПорядокВнесенияДенежныхСредств = new AutoCompleteStringDataSource(порядокВнесенияMemoEdit);

            // Without a fee the amount, the payment order and the payment details have no use.
            платаCheckEdit.CheckedChanged += (s, e) => UpdateПлатаEnabled();
            // CheckedChanged does not fire for the starting state, so the call here disables the
            // fee fields while the box is still unchecked.
            UpdateПлатаEnabled();
        }

        /// <summary>
        /// Fill stretches the editor across its cell. A label anchored only to the left keeps its
        /// own size and is centred vertically in the row.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, string caption, Control editor)
        {
            editor.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(editor);
        }

        private void UpdateПлатаEnabled()
        {
            // One chained assignment sets all three fee controls to the checkbox state: checked
            // enables them, unchecked disables them.
            размерПлатыTextEdit.Enabled = порядокВнесенияMemoEdit.Enabled = платежныеРеквизитыControl.Enabled = платаCheckEdit.Checked;
        }

        /// <summary>
        /// The three delegates are passed through to the data source, which uses them to get the
        /// current customer, that customer's payment details by id, and the details directory
        /// presenter.
        /// </summary>
        public void Init(
            Func<Заказчик> заказчикProvider,
            Func<int, IEnumerable<ПлатежныеРеквизитыЗаказчика>> getПлатежныеРеквизитыByЗаказчикId,
            Func<IПлатежныеРеквизитыЗаказчикаDictionaryPresenter> платежныеРеквизитыЗаказчикаDictionaryProvider)
        {
            платежныеРеквизитыDataSource = new ПлатежныеРеквизитыComboDataSource(
                платежныеРеквизитыControl,
                заказчикProvider,
                getПлатежныеРеквизитыByЗаказчикId,
                платежныеРеквизитыЗаказчикаDictionaryProvider);
            // The list is refreshed right after the source is created, so the combo is filled as
            // soon as Init returns.
            платежныеРеквизитыDataSource.RefreshList();
        }

        /// <summary>
        /// Init must have run first; otherwise the field is still null here.
        /// </summary>
        public void OnПлатежныеРеквизитыЗаказчикаСправочникChanged()
        {
            платежныеРеквизитыDataSource.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
        }
    }
}
