/*
 * The price request tab is built entirely in code as a two-column table of caption and editor
 * rows. Each editor is wrapped in a data source exposed through the mapping-view properties, and
 * Init creates the ЗапросЦенEditor that works through them. Init must run before the tab is used:
 * until then the editor and ОтветственноеЛицо are null, ЗапросЦен returns null, and the purchase
 * provider yields null. The three auto-complete fields are also handed out through the
 * IAutoCompleteDataSourceContainer enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    /// <summary>
    /// The purchase card's price request tab: the request's dates, place and conditions, the responsible person and
    /// the purchase objects. The request itself is edited through ЗапросЦенEditor (bound to this view by
    /// ЗапросЦенUIMapper); "Синхронизировать с закупкой" rebuilds it from the purchase's planned specifications and is
    /// enabled only while the purchase has any.
    /// </summary>
    public class ЗапросЦенControl : XtraUserControl, IЗапросЦенMappingView, IAutoCompleteDataSourceContainer
    {
        /// <summary>
        /// The editor controls are created with the control itself and never replaced. The
        /// constructor wraps each one in a data source, and callers reach the values only through
        /// those data sources.
        /// </summary>
        private readonly DateEdit датаСозданияEdit = new DateEdit();
        private readonly TextEdit registryNumEdit = new TextEdit();
        private readonly MemoEdit наименованиеEdit = new MemoEdit { Height = 40 };
        private readonly DateEdit requestStartDateEdit = new DateEdit();
        private readonly DateEdit requestEndDateEdit = new DateEdit();
        private readonly DateEdit purchaseStartDateEdit = new DateEdit();
        private readonly DateEdit purchaseEndDateEdit = new DateEdit();
        private readonly TextEdit местоEdit = new TextEdit { Name = "ЗапросЦенМестоПредоставления" };
        private readonly DXLookupControlОтветственноеЛицо ответственноеЛицоLookup = new DXLookupControlОтветственноеЛицо();
        private readonly MemoEdit местоДопИнфоEdit = new MemoEdit { Height = 40 };
        private readonly MemoEdit основныеУсловияEdit = new MemoEdit { Height = 40, Name = "ЗапросЦенОсновныеУсловия" };
        private readonly MemoEdit порядокОплатыEdit = new MemoEdit { Height = 40, Name = "ЗапросЦенПорядокОплаты" };
        private readonly MemoEdit размерОбеспеченияEdit = new MemoEdit { Height = 40 };
        private readonly MemoEdit гарантийныйСрокEdit = new MemoEdit { Height = 40 };
        private readonly MemoEdit порядокПоставкиEdit = new MemoEdit { Height = 40 };
        private readonly MemoEdit условияДопИнфоEdit = new MemoEdit { Height = 40 };
        private readonly MemoEdit описаниеОбъектаEdit = new MemoEdit { Height = 40 };
        private readonly MemoEdit идентичностьEdit = new MemoEdit { Height = 40 };
        /// <summary>
        /// The list box holds the ОбъектЗакупки objects themselves as items, so each row shows
        /// whatever their ToString returns.
        /// </summary>
        private readonly ListBox объектыЗакупкиList = new ListBox { Height = 100 };
        private readonly SimpleButton синхронизироватьButton = new SimpleButton { Text = "Синхронизировать с закупкой", Width = 200 };
        /// <summary>
        /// These three sources are kept in fields as well as in their properties, because
        /// GetEnumerator yields them to the auto-complete container.
        /// </summary>
        private readonly AutoCompleteStringDataSource место;
        private readonly AutoCompleteStringDataSource основныеУсловия;
        private readonly AutoCompleteStringDataSource порядокОплаты;
        /// <summary>
        /// Starts empty and never becomes null, since SetОбъектыЗакупки replaces a null value with
        /// a new empty list.
        /// </summary>
        private ICollection<ОбъектЗакупки> объектыЗакупки = new List<ОбъектЗакупки>();
        private ЗапросЦенEditor editor;
        /// <summary>
        /// The default provider returns null, so a button-state refresh before Init disables the
        /// button instead of throwing.
        /// </summary>
        private Func<Закупка> закупкаProvider = () => null;

        public ЗапросЦенControl()
        {
            // The first column is fixed at 300 pixels for captions, and the second takes the
            // remaining width. AutoScroll lets the long form scroll when the tab is short.
            var panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Each call adds a caption and then its editor, so with two columns one call fills
            // exactly one table row. The order of the calls below is the order on screen.
            void Row(string caption, Control editor)
            {
                editor.Dock = DockStyle.Fill;
                panel.Controls.Add(new LabelControl { Text = caption, Dock = DockStyle.Fill });
                panel.Controls.Add(editor);
            }
            Row("Дата создания", датаСозданияEdit);
            Row("Реестровый номер", registryNumEdit);
            Row("Наименование объекта закупки", наименованиеEdit);
            Row("Начало подачи ценовой информации", requestStartDateEdit);
            Row("Окончание подачи ценовой информации", requestEndDateEdit);
            Row("Планируемое начало закупки", purchaseStartDateEdit);
            Row("Планируемое окончание закупки", purchaseEndDateEdit);
            Row("Место предоставления ценовой информации", местоEdit);
            Row("Дополнительная информация о месте", местоДопИнфоEdit);
            Row("Ответственное лицо", ответственноеЛицоLookup);
            Row("Основные условия исполнения контракта", основныеУсловияEdit);
            Row("Порядок оплаты", порядокОплатыEdit);
            Row("Размер обеспечения исполнения контракта", размерОбеспеченияEdit);
            Row("Требования к гарантийному сроку", гарантийныйСрокEdit);
            Row("Требования к порядку поставки", порядокПоставкиEdit);
            Row("Дополнительные требования к исполнению", условияДопИнфоEdit);
            Row("Описание объекта закупки", описаниеОбъектаEdit);
            Row("Сведения об идентичности или однородности", идентичностьEdit);
            Row("Объекты закупки", объектыЗакупкиList);

            // The button strip is added after the Fill panel, so WinForms docks it first and it
            // takes the top 36 pixels. The panel then fills what remains.
            Controls.Add(panel);
            Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36, Controls = { синхронизироватьButton } });

            ДатаСоздания = new DateTimeDataSource(датаСозданияEdit, null);
            RegistryNum = new StringDataSourceEx(registryNumEdit);
            НаименованиеОбъектаЗакупки = new StringDataSourceEx(наименованиеEdit);
            RequestStartDate = new DateTimeDataSource(requestStartDateEdit, null);
            RequestEndDate = new DateTimeDataSource(requestEndDateEdit, null);
            PurchaseStartDate = new DateTimeDataSource(purchaseStartDateEdit, null);
            PurchaseEndDate = new DateTimeDataSource(purchaseEndDateEdit, null);
            место = new AutoCompleteStringDataSource(местоEdit);
            МестоПредоставленияЦеновойИнформации = место;
            МестоПредоставленияЦеновойИнформацииДопИнфо = new StringDataSourceEx(местоДопИнфоEdit);
            основныеУсловия = new AutoCompleteStringDataSource(основныеУсловияEdit);
            ОсновныеУсловияИсполненияКонтракта = основныеУсловия;
            порядокОплаты = new AutoCompleteStringDataSource(порядокОплатыEdit);
            ПорядокОплаты = порядокОплаты;
            РазмерОбеспеченияИсполненияКонтракта = new StringDataSourceEx(размерОбеспеченияEdit);
            ТребованияКГарантийномуСрокуТРУ = new StringDataSourceEx(гарантийныйСрокEdit);
            ТребованияКПорядкуПоставкиТРУ = new StringDataSourceEx(порядокПоставкиEdit);
            ТребованияКУсловиямИсполненияКонтрактаДопИнфо = new StringDataSourceEx(условияДопИнфоEdit);
            ОписаниеОбъектаЗакупки = new StringDataSourceEx(описаниеОбъектаEdit);
            СведенияОпределяющиеИдентичностьИлиОднородностьТРУ = new StringDataSourceEx(идентичностьEdit);
            // The purchase objects have no editable control. This source reads the backing field
            // and writes through SetОбъектыЗакупки, which also refills the list box.
            ОбъектыЗакупки = new LambdaDataSource<ICollection<ОбъектЗакупки>>(() => объектыЗакупки, SetОбъектыЗакупки);

            // Before Init the editor is null, so a click only refreshes the button. After a
            // synchronisation the state is read again from the purchase.
            синхронизироватьButton.Click += (s, e) =>
            {
                editor?.СинхронизироватьСЗакупкой();
                UpdateСинхронизироватьСЗакупкойButtonState();
            };
        }

        /// <summary>
        /// Binds the tab: the request is edited while activator is on; the purchase is read for synchronisation.
        /// </summary>
        public void Init(IUIFactory ui, IDataSource<СпособЗакупки> способЗакупки, Func<Закупка> закупкаProvider, IView view,
            IObservableValueProvider<bool> activator)
        {
            // The provider is stored before the editor is built because both the button-state
            // check and the editor read the purchase through it.
            this.закупкаProvider = закупкаProvider;
            // ОтветственноеЛицо is the only data source set here rather than in the constructor,
            // because its lookup controller needs the UI factory and the view.
            ОтветственноеЛицо = ui.CreateОтветственноеЛицоLookupController(ответственноеЛицоLookup, view).AllowNull();
            editor = new ЗапросЦенEditor(this, ui.GetMessageView(), закупкаProvider, activator);
        }

        /// <summary>The price request edited on the tab.</summary>
        public IDataSource<ЗапросЦен> ЗапросЦен => editor;

        /// <summary>
        /// The button is enabled only when the purchase exists, has an explicit planned purchase,
        /// and that purchase has a non-null, non-empty list of specifications. For example, zero
        /// specifications or a call before Init both leave it disabled.
        /// </summary>
        public void UpdateСинхронизироватьСЗакупкойButtonState()
        {
            var спецификации = закупкаProvider()?.ExplicitSpecifiedПланированиеЗакупки?.Спецификации;
            синхронизироватьButton.Enabled = спецификации != null && спецификации.Any();
        }

        /// <summary>
        /// The list box is cleared and refilled on each set, so it always shows the current
        /// collection and never a mix of old and new items.
        /// </summary>
        private void SetОбъектыЗакупки(ICollection<ОбъектЗакупки> value)
        {
            объектыЗакупки = value ?? new List<ОбъектЗакупки>();
            объектыЗакупкиList.Items.Clear();
            объектыЗакупкиList.Items.AddRange(объектыЗакупки.Cast<object>().ToArray());
        }

        /// <summary>
        /// Apart from ОтветственноеЛицо, every data source is created once in the constructor and
        /// stays the same for the control's lifetime.
        /// </summary>
        public IDataSource<DateTime?> ДатаСоздания { get; }
        public IDataSource<string> RegistryNum { get; }
        public IDataSource<string> НаименованиеОбъектаЗакупки { get; }
        public IDataSource<DateTime?> RequestStartDate { get; }
        public IDataSource<DateTime?> RequestEndDate { get; }
        public IDataSource<DateTime?> PurchaseStartDate { get; }
        public IDataSource<DateTime?> PurchaseEndDate { get; }
        public IDataSource<string> МестоПредоставленияЦеновойИнформации { get; }
        public IDataSource<ОтветственноеЛицо> ОтветственноеЛицо { get; private set; }
        public IDataSource<string> МестоПредоставленияЦеновойИнформацииДопИнфо { get; }
        public IDataSource<string> ОсновныеУсловияИсполненияКонтракта { get; }
        public IDataSource<string> ПорядокОплаты { get; }
        public IDataSource<string> РазмерОбеспеченияИсполненияКонтракта { get; }
        public IDataSource<string> ТребованияКГарантийномуСрокуТРУ { get; }
        public IDataSource<string> ТребованияКПорядкуПоставкиТРУ { get; }
        public IDataSource<string> ТребованияКУсловиямИсполненияКонтрактаДопИнфо { get; }
        public IDataSource<string> ОписаниеОбъектаЗакупки { get; }
        public IDataSource<string> СведенияОпределяющиеИдентичностьИлиОднородностьТРУ { get; }
        public IDataSource<ICollection<ОбъектЗакупки>> ОбъектыЗакупки { get; }

        /// <summary>
        /// Only the place, main conditions and payment order fields use auto-complete, and they are
        /// yielded in that fixed order. The other text fields use plain StringDataSourceEx and are
        /// not included.
        /// </summary>
        public IEnumerator<IAutoCompleteDataSource> GetEnumerator()
        {
            yield return место;
            yield return основныеУсловия;
            yield return порядокОплаты;
        }

        /// <summary>
        /// The non-generic enumerator delegates to the generic one, so both return the same three
        /// sources.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
