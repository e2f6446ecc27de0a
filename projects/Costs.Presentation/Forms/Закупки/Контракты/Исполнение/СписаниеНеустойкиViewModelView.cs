/*
 * Builds the editor form of a penalty write-off. Six captioned editors are stacked in a two-column
 * table, each editor is wrapped in a data source that the view interfaces expose, and a presenter
 * is created over this view. The constructor runs in a fixed order: layout first, then the field
 * data sources, then the presenter, and last the lookup data source for the execution information,
 * which is read through the interface member.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    /// <summary>
    /// Editor window of a write-off of a penalty (fine, late fee): the execution information it belongs to, the amount
    /// written off, the document's date and number, the write-off date and its basis.
    /// </summary>
    internal class СписаниеНеустойкиViewModelView : EditorView, IСписаниеНеустойкиViewModelView, IСписаниеНеустойкиMappingView
    {
        private readonly ИИLookupControl информацияОбИсполненииLookupControl = new ИИLookupControl();
        private readonly TextEdit суммаTextEdit = new TextEdit();
        private readonly DateEdit датаДокументаDateEdit = new DateEdit();
        private readonly TextEdit номерДокументаTextEdit = new TextEdit();
        private readonly DateEdit датаСписанияDateEdit = new DateEdit();
        private readonly ComboBoxEdit основаниеComboBoxEdit = new ComboBoxEdit();
        private readonly Mirivex.Presentation.DataSources.LookupEditDataSource<ИИComboItem> информацияОбИсполненииLookupControlDs;

        public СписаниеНеустойкиViewModelView(Func<(ИнформацияОбИсполнении, bool)> getИИForNewDocument, bool многоЭтапов,
            Func<IList<ИИComboItem>> ииComboItemsProvider, Func<ИнформацияОбИсполнении, string> getЭтапCaption)
        {
            Name = "СписаниеНеустойкиViewModelView";
            OkCaption = OkButtonCaption.Сохранить;
            Width = 700;
            Height = 320;

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, "Информация об исполнении", информацияОбИсполненииLookupControl);
            AddRow(table, "Сумма к списанию", суммаTextEdit);
            AddRow(table, "Дата документа", датаДокументаDateEdit);
            AddRow(table, "Номер документа", номерДокументаTextEdit);
            AddRow(table, "Дата списания", датаСписанияDateEdit);
            AddRow(table, "Основание списания", основаниеComboBoxEdit);
            Controls.Add(table);
            // Docked controls are laid out from the back of the z-order to the front, so bringing
            // the fill-docked table to the front makes it take only the space left by any other
            // docked controls on the form.
            table.BringToFront();

            // NotNull(0) gives the non-nullable decimal that Сумма exposes, with 0 as its value
            // for the empty case.
            Сумма = new DecimalDataSource(суммаTextEdit, defaultValue: 0).NotNull(0);
            ДатаДокумента = new DateTimeDataSource(датаДокументаDateEdit).OnlyDate();
            НомерДокумента = new StringDataSourceEx(номерДокументаTextEdit);
            ДатаСписания = new DateTimeDataSource(датаСписанияDateEdit).OnlyDate();
            ОснованиеСписания = new EnumDataSource<ОснованияСписанияНеустойкиШтрафаПени>(основаниеComboBoxEdit, true);

            Presenter = new СписаниеНеустойкиViewModelPresenter(getИИForNewDocument, this, многоЭтапов, getЭтапCaption);
            // This is assigned after the presenter is built, so until this line the explicit
            // ИнформацияОбИсполнении member returns null.
            информацияОбИсполненииLookupControlDs = new Mirivex.Presentation.DataSources.LookupEditDataSource<ИИComboItem>(ииComboItemsProvider, информацияОбИсполненииLookupControl);
        }

        internal СписаниеНеустойкиViewModelPresenter Presenter { get; }

        IDataSource<ИИComboItem> IИИДокументViewModelView.ИнформацияОбИсполнении => информацияОбИсполненииLookupControlDs;

        /// <summary>
        /// Returns the view itself, which also implements the mapping interface.
        /// </summary>
        public IСписаниеНеустойкиMappingView СписаниеНеустойкиMappingView => this;

        public IDataSource<decimal> Сумма { get; }
        public IDataSource<DateTime?> ДатаДокумента { get; }
        public IDataSource<DateTime?> ДатаСписания { get; }
        public IDataSource<string> НомерДокумента { get; }
        public IDataSource<ОснованияСписанияНеустойкиШтрафаПени?> ОснованиеСписания { get; }

        protected override string EntityName => "Списание неустойки";

        private static void AddRow(TableLayoutPanel table, string caption, Control control)
        {
            control.Dock = DockStyle.Fill;
            // RowCount++ hands back the count before the increment as the new row's index: the
            // first AddRow call fills row 0, and after the six calls above RowCount is 6.
            var row = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Captions go to the 220-pixel column 0 with a colon appended; the editor, docked to
            // fill, takes column 1, which gets the rest of the width.
            table.Controls.Add(new Label { Text = caption + ":", AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(control, 1, row);
        }
    }
}
