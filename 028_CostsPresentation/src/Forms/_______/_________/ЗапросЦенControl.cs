using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Statistic;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    /// <summary>
    /// The price request page of a purchase (44-FZ request for price information): its dates, the place and terms of
    /// giving price information, the contract terms and the purchase objects. "Синхронизировать с закупкой" rebuilds
    /// the request from the purchase's planned specifications; it is open only while the purchase has some.
    /// </summary>
    public class ЗапросЦенControl : XtraUserControl, IЗапросЦенMappingView, IAutoCompleteDataSourceContainer
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly SimpleButton синхронизироватьСЗакупкойButton = new SimpleButton { Text = "Синхронизировать с закупкой", Width = 220 };
        private readonly DateEdit датаСозданияDateEdit = new DateEdit();
        private readonly TextEdit registryNumTextEdit = new TextEdit { Name = "registryNumTextEdit" };
        private readonly TextEdit наименованиеОбъектаЗакупкиTextEdit = new TextEdit { Name = "наименованиеОбъектаЗакупкиTextEdit" };
        private readonly DateEdit requestStartDateEdit = new DateEdit();
        private readonly DateEdit requestEndDateEdit = new DateEdit();
        private readonly DateEdit purchaseStartDateEdit = new DateEdit();
        private readonly DateEdit purchaseEndDateEdit = new DateEdit();
        private readonly MemoEdit местоПредоставленияЦеновойИнформацииMemoEdit = new MemoEdit { Name = "местоПредоставленияЦеновойИнформацииMemoEdit" };
        private readonly DXLookupControlОтветственноеЛицо ответственноеЛицоLookupControl = new DXLookupControlОтветственноеЛицо();
        private readonly MemoEdit местоПредоставленияЦеновойИнформацииДопИнфоMemoEdit = new MemoEdit { Name = "местоПредоставленияЦеновойИнформацииДопИнфоMemoEdit" };
        private readonly MemoEdit основныеУсловияИсполненияКонтрактаMemoEdit = new MemoEdit { Name = "основныеУсловияИсполненияКонтрактаMemoEdit" };
        private readonly MemoEdit порядокОплатыMemoEdit = new MemoEdit { Name = "порядокОплатыMemoEdit" };
        private readonly MemoEdit размерОбеспеченияИсполненияКонтрактаMemoEdit = new MemoEdit { Name = "размерОбеспеченияИсполненияКонтрактаMemoEdit" };
        private readonly MemoEdit требованияКГарантийномуСрокуТРУMemoEdit = new MemoEdit { Name = "требованияКГарантийномуСрокуТРУMemoEdit" };
        private readonly MemoEdit требованияКПорядкуПоставкиТРУMemoEdit = new MemoEdit { Name = "требованияКПорядкуПоставкиТРУMemoEdit" };
        private readonly MemoEdit требованияКУсловиямИсполненияКонтрактаДопИнфоMemoEdit = new MemoEdit { Name = "требованияКУсловиямИсполненияКонтрактаДопИнфоMemoEdit" };
        private readonly MemoEdit описаниеОбъектаЗакупкиMemoEdit = new MemoEdit { Name = "описаниеОбъектаЗакупкиMemoEdit" };
        private readonly MemoEdit сведенияОпределяющиеИдентичностьMemoEdit = new MemoEdit { Name = "сведенияОпределяющиеИдентичностьMemoEdit" };
        private readonly ОбъектЗакупкиListControl объектЗакупкиListControl = new ОбъектЗакупкиListControl { Dock = DockStyle.Fill, Height = 250 };

        private readonly List<AutoCompleteStringDataSource> autoCompleteDataSources = new List<AutoCompleteStringDataSource>();
        private IDataSource<ОтветственноеЛицо> ответственноеЛицоDataSource;
        private ЗапросЦенEditor запросЦенEditor;
        private Func<Закупка> getЗакупка = () => null;

        public ЗапросЦенControl()
        {
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 330));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            AddRow(null, синхронизироватьСЗакупкойButton);
            ДатаСоздания = AddDate("Дата создания", датаСозданияDateEdit);
            RegistryNum = AddText("Реестровый номер", registryNumTextEdit);
            НаименованиеОбъектаЗакупки = AddText("Наименование объекта закупки", наименованиеОбъектаЗакупкиTextEdit);
            RequestStartDate = AddDate("Дата начала подачи ценовой информации", requestStartDateEdit);
            RequestEndDate = AddDate("Дата окончания подачи ценовой информации", requestEndDateEdit);
            PurchaseStartDate = AddDate("Планируемая дата начала закупки", purchaseStartDateEdit);
            PurchaseEndDate = AddDate("Планируемая дата окончания закупки", purchaseEndDateEdit);
            МестоПредоставленияЦеновойИнформации = AddText("Место предоставления ценовой информации", местоПредоставленияЦеновойИнформацииMemoEdit);
            AddRow("Ответственное лицо", ответственноеЛицоLookupControl);
            МестоПредоставленияЦеновойИнформацииДопИнфо = AddText("Дополнительная информация о месте предоставления", местоПредоставленияЦеновойИнформацииДопИнфоMemoEdit);
            ОсновныеУсловияИсполненияКонтракта = AddText("Основные условия исполнения контракта", основныеУсловияИсполненияКонтрактаMemoEdit);
            ПорядокОплаты = AddText("Порядок оплаты", порядокОплатыMemoEdit);
            РазмерОбеспеченияИсполненияКонтракта = AddText("Размер обеспечения исполнения контракта", размерОбеспеченияИсполненияКонтрактаMemoEdit);
            ТребованияКГарантийномуСрокуТРУ = AddText("Требования к гарантийному сроку товара, работы, услуги", требованияКГарантийномуСрокуТРУMemoEdit);
            ТребованияКПорядкуПоставкиТРУ = AddText("Требования к порядку поставки товара, работы, услуги", требованияКПорядкуПоставкиТРУMemoEdit);
            ТребованияКУсловиямИсполненияКонтрактаДопИнфо = AddText("Дополнительные требования к условиям исполнения контракта", требованияКУсловиямИсполненияКонтрактаДопИнфоMemoEdit);
            ОписаниеОбъектаЗакупки = AddText("Описание объекта закупки", описаниеОбъектаЗакупкиMemoEdit);
            СведенияОпределяющиеИдентичностьИлиОднородностьТРУ = AddText("Сведения, определяющие идентичность или однородность товаров, работ, услуг", сведенияОпределяющиеИдентичностьMemoEdit);
            AddRow("Объекты закупки", объектЗакупкиListControl);

            Controls.Add(table);

            синхронизироватьСЗакупкойButton.Click += СинхронизироватьСЗакупкойButton_Click;
        }

        public void Init(IUIFactory ui, IDataSource<СпособЗакупки> способЗакупки, Func<Закупка> getЗакупка, IView view,
            IObservableValueProvider<bool> запросЦенActivator)
        {
            this.getЗакупка = getЗакупка;
            ответственноеЛицоDataSource = ui.CreateОтветственноеЛицоLookupController(ответственноеЛицоLookupControl, view).AllowNull();
            объектЗакупкиListControl.Init(ui, способЗакупки);
            запросЦенEditor = new ЗапросЦенEditor(this, ui.GetMessageView(), getЗакупка, запросЦенActivator);
        }

        /// <summary>
        /// The request being edited; it exists from Init on.
        /// </summary>
        public IActivableDataSource<ЗапросЦен> ЗапросЦен => запросЦенEditor;

        public void UpdateСинхронизироватьСЗакупкойButtonState()
        {
            var спецификации = getЗакупка()?.ExplicitSpecifiedПланированиеЗакупки?.Спецификации;
            синхронизироватьСЗакупкойButton.Enabled = спецификации != null && спецификации.Any();
        }

        public IDataSource<DateTime?> ДатаСоздания { get; }
        public IDataSource<string> RegistryNum { get; }
        public IDataSource<string> НаименованиеОбъектаЗакупки { get; }
        public IDataSource<DateTime?> RequestStartDate { get; }
        public IDataSource<DateTime?> RequestEndDate { get; }
        public IDataSource<DateTime?> PurchaseStartDate { get; }
        public IDataSource<DateTime?> PurchaseEndDate { get; }
        public IDataSource<string> МестоПредоставленияЦеновойИнформации { get; }
        public IDataSource<ОтветственноеЛицо> ОтветственноеЛицо => ответственноеЛицоDataSource;
        public IDataSource<string> МестоПредоставленияЦеновойИнформацииДопИнфо { get; }
        public IDataSource<string> ОсновныеУсловияИсполненияКонтракта { get; }
        public IDataSource<string> ПорядокОплаты { get; }
        public IDataSource<string> РазмерОбеспеченияИсполненияКонтракта { get; }
        public IDataSource<string> ТребованияКГарантийномуСрокуТРУ { get; }
        public IDataSource<string> ТребованияКПорядкуПоставкиТРУ { get; }
        public IDataSource<string> ТребованияКУсловиямИсполненияКонтрактаДопИнфо { get; }
        public IDataSource<string> ОписаниеОбъектаЗакупки { get; }
        public IDataSource<string> СведенияОпределяющиеИдентичностьИлиОднородностьТРУ { get; }
        public IDataSource<ICollection<ОбъектЗакупки>> ОбъектыЗакупки => объектЗакупкиListControl.ОбъектыЗакупкиDataSource;

        public IEnumerator<IAutoCompleteDataSource> GetEnumerator() => autoCompleteDataSources.Cast<IAutoCompleteDataSource>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private void СинхронизироватьСЗакупкойButton_Click(object sender, EventArgs e)
        {
            Statistics.Event(new ЗапросЦенControlStatistic.SyncButtonClick());
            запросЦенEditor.СинхронизироватьСЗакупкой();
        }

        private IDataSource<string> AddText(string caption, TextEdit edit)
        {
            if (edit is MemoEdit)
            {
                edit.Height = 60;
            }

            AddRow(caption, edit);
            var dataSource = new AutoCompleteStringDataSource(edit);
            autoCompleteDataSources.Add(dataSource);
            return dataSource;
        }

        private IDataSource<DateTime?> AddDate(string caption, DateEdit edit)
        {
            AddRow(caption, edit);
            return new DateTimeDataSource(edit);
        }

        private void AddRow(string caption, Control control)
        {
            control.Dock = DockStyle.Fill;
            var row = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            if (caption != null)
            {
                table.Controls.Add(new Label { Text = caption + ":", AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            }

            table.Controls.Add(control, 1, row);
        }
    }
}
