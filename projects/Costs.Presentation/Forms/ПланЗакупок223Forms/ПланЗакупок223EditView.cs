/*
 * Builds the editor window for a 223-FZ purchase plan in code. A header shows the year, customer
 * and NPA; a version strip holds the registry number editor and the ЕИС version labels; a button
 * strip sits below them; the tab control holds the "Общее" and "Позиции" tabs. Editors are wrapped
 * in IDataSource properties that a presenter reads and writes. Values with no editor use dummy
 * sources, and the customer uses a hidden lookup. Button clicks and tab switches are forwarded as
 * the view's events, and the view keeps the current tab so each switch reports both the previous
 * and the next tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.ПЗ223;
using Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{
    /// <summary>
    /// Редактор плана закупок по 223-ФЗ: шапка (год, заказчик, реестровый номер, НПА), кнопки
    /// действий, вкладка «Общее» с датами, статусом и совокупными объёмами и вкладка «Позиции».
    /// Открывается во вкладке, как редактор плана-графика.
    /// </summary>
    public class ПланЗакупок223EditView : EditorView, IPurchasePlan223EditView
    {
        /// <summary>
        /// Each event starts with an empty delegate, so the forwarding lambdas below can raise it
        /// even when nothing has subscribed.
        /// </summary>
        public event EventHandler RegNumLabelClicked = delegate { };
        public event EventHandler ПроверитьНаОшибкиClicked = delegate { };
        public event EventHandler ФормаОбоснованияClicked = delegate { };
        public event EventHandler Export2EisClicked = delegate { };
        public event EventHandler ЖурналВерсийClicked = delegate { };
        public event EventHandler UpdateVersionClicked = delegate { };
        public event EventHandler<PurchasePlan223EditViewSelectedTabChangedEventArgs> SelectedTabChanged = delegate { };

        private readonly LabelControl yearLabel = new LabelControl { Dock = DockStyle.Top, Height = 22 };
        private readonly LabelControl customerLabel = new LabelControl { Dock = DockStyle.Top, Height = 20 };
        private readonly LabelControl npaLabel = new LabelControl { Dock = DockStyle.Top, Height = 20 };
        private readonly ButtonEdit regNumButtonEdit = new ButtonEdit { Dock = DockStyle.Left, Width = 260 };
        private readonly LabelControl labelControlEisVersionText = new LabelControl { Text = "Версия в ЕИС:", Dock = DockStyle.Left, Width = 90 };
        private readonly LabelControl labelControlEisVersion = new LabelControl { Dock = DockStyle.Left, Width = 60 };
        private readonly SimpleButton btnUpdate = new SimpleButton { Text = "Обновить из ЕИС", Dock = DockStyle.Left, Width = 130 };
        private readonly CheckButton проверитьButton = new CheckButton { Text = "Проверить", Dock = DockStyle.Left, Width = 110 };
        private readonly SimpleButton печатьButton = new SimpleButton { Text = "Форма обоснования", Dock = DockStyle.Left, Width = 140 };
        private readonly SimpleButton веисButton = new SimpleButton { Text = "Выгрузить в ЕИС", Dock = DockStyle.Left, Width = 130 };
        private readonly SimpleButton журналВерсийButton = new SimpleButton { Text = "Журнал версий", Dock = DockStyle.Left, Width = 120 };
        private readonly XtraTabControl tabControl = new XtraTabControl { Dock = DockStyle.Fill };
        private readonly XtraTabPage общееTabPage = new XtraTabPage { Text = "Общее" };
        private readonly XtraTabPage позицииTabPage = new XtraTabPage { Text = "Позиции" };
        private readonly LabelControl итоговыеПоказателиLabel = new LabelControl { Dock = DockStyle.Top, Height = 22 };
        private readonly DXLookupControlЗаказчик заказчикLookup = new DXLookupControlЗаказчик { Visible = false };
        private readonly ПозицииПланаЗакупок223ListControl позицииListControl = new ПозицииПланаЗакупок223ListControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Maps each tab enum value to its page, and the tab-change handler uses it to turn the
        /// selected page back into an enum value. Every page added to tabControl needs an entry
        /// here.
        /// </summary>
        private readonly IDictionary<PurchasePlan223ViewTabs, XtraTabPage> tabs;
        /// <summary>
        /// Starts at Общее because that page is added first and is therefore selected initially;
        /// the first SelectedTabChanged reports this value as Prev.
        /// </summary>
        private PurchasePlan223ViewTabs currentTab = PurchasePlan223ViewTabs.Общее;

        public ПланЗакупок223EditView()
        {
            Name = "ПланЗакупок223EditView";
            Text = "План закупок 223-ФЗ";
            ClientSize = new Size(1000, 700);
            IsModal = false;

            // Column 0 is a fixed 420 px caption column, and column 1 takes the remaining width
            // for the editors.
            var общееPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
            общееPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 420));
            общееPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // AddRow returns the control it placed, so each editor can be wrapped in its data
            // source in one expression; rows appear in the order of these calls.
            ДатаНачалаДействияПлана = new DateTimeDataSource(AddRow(общееPanel, "Дата начала действия плана", new DateEdit()));
            ДатаОкончанияДействияПлана = new DateTimeDataSource(AddRow(общееPanel, "Дата окончания действия плана", new DateEdit()));
            ДатаСоздания = new DateTimeDataSource(AddRow(общееPanel, "Дата создания", new DateEdit()));
            ДатаУтвержденияВерсии = new DateTimeDataSource(AddRow(общееPanel, "Дата утверждения версии", new DateEdit()));
            Статус = new EnumDataSource<СтатусПланаЗакупок223>(AddRow(общееPanel, "Статус", new ComboBoxEdit()), default(СтатусПланаЗакупок223), false).NotNull();
            СовокупныйОбъемЗакупок = Decimal(общееPanel, "Совокупный годовой объем закупок");
            ИсключаемыйОбъемЗакупок = Decimal(общееPanel, "Исключаемый объем закупок");
            ОбъемЗакупокСМП = Decimal(общееPanel, "Объем закупок у СМП");
            ОбъемЗакупокСМППроцент = Decimal(общееPanel, "Объем закупок у СМП, %");
            СовокупныйОбъемИнновационныхЗакупок = Decimal(общееPanel, "Совокупный объем закупок инновационной продукции");
            СовокупныйОбъемИнновационныхЗакупокУвеличение = Decimal(общееPanel, "Увеличение объема закупок инновационной продукции");
            СовокупныйОбъемИнновационныхЗакупокПроцент = Decimal(общееPanel, "Объем закупок инновационной продукции, %");
            СовокупныйОбъемИнновационныхЗакупокСМП = Decimal(общееPanel, "Объем закупок инновационной продукции у СМП");
            СовокупныйОбъемИнновационныхЗакупокСМПУвеличение = Decimal(общееPanel, "Увеличение объема закупок инновационной продукции у СМП");
            СовокупныйОбъемИнновационныхЗакупокСМППроцент = Decimal(общееPanel, "Объем закупок инновационной продукции у СМП, %");
            общееTabPage.Controls.Add(общееPanel);
            // The Fill panel is added before the top-docked totals label because WinForms docks
            // controls in reverse collection order; the label claims the top strip first and the
            // panel fills the rest.
            общееTabPage.Controls.Add(итоговыеПоказателиLabel);
            позицииTabPage.Controls.Add(позицииListControl);
            tabControl.TabPages.Add(общееTabPage);
            tabControl.TabPages.Add(позицииTabPage);
            tabs = new Dictionary<PurchasePlan223ViewTabs, XtraTabPage>
            {
                { PurchasePlan223ViewTabs.Общее, общееTabPage },
                { PurchasePlan223ViewTabs.Позиции, позицииTabPage }
            };

            var versionPanel = new Panel { Dock = DockStyle.Top, Height = 26 };
            // These Left-docked controls are laid out in reverse order of adding, so from left to
            // right the strip reads: registry number, "Версия в ЕИС:", the version value, then the
            // refresh button.
            versionPanel.Controls.Add(btnUpdate);
            versionPanel.Controls.Add(labelControlEisVersion);
            versionPanel.Controls.Add(labelControlEisVersionText);
            versionPanel.Controls.Add(regNumButtonEdit);
            var buttonsPanel = new Panel { Dock = DockStyle.Top, Height = 30 };
            // Added in reverse for the same reason: the buttons appear left to right as Проверить,
            // Форма обоснования, Выгрузить в ЕИС, Журнал версий.
            buttonsPanel.Controls.Add(журналВерсийButton);
            buttonsPanel.Controls.Add(веисButton);
            buttonsPanel.Controls.Add(печатьButton);
            buttonsPanel.Controls.Add(проверитьButton);

            var content = new Panel { Dock = DockStyle.Fill };
            // The top-docked header items are docked from last added to first, so the year comes
            // topmost, followed by customer, NPA, the version strip and the buttons; the tab
            // control then fills what is left.
            content.Controls.Add(tabControl);
            content.Controls.Add(buttonsPanel);
            content.Controls.Add(versionPanel);
            content.Controls.Add(npaLabel);
            content.Controls.Add(customerLabel);
            content.Controls.Add(yearLabel);
            content.Controls.Add(заказчикLookup);
            Controls.Add(content);
            // Moves the content panel to the front of the form's z-order, which puts it last in
            // docking order, so it fills whatever space the form's other docked controls leave.
            content.BringToFront();

            // The customer has no visible editor here: its lookup only carries the value that the
            // presenter and the positions editor exchange.
            Заказчик = new DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик>(заказчикLookup);
            // SetPurchasePlan223Header also writes regNumButtonEdit.Text directly, bypassing this
            // source.
            РеестровыйНомерПЗ223 = new StringDataSourceEx(regNumButtonEdit);
            // These sources hold values that have no editor on this form. The NPA header line is
            // plain text set by SetPurchasePlan223Header, not bound to НормативноПравовойАкт.
            НормативноПравовойАкт = new DummyDataSource<НормативноПравовойАктПланаЗакупок223>();
            СсылкаId = new DummyDataSource<string>();
            ПзId = new DummyDataSource<long?>();
            ОтчетныйГод = new DummyDataSource<int>();
            ВерсияЕИС = new DummyDataSource<int>();
            // This wrapper is bound to no control; the presenter sets and reads the positions
            // collection through it, and Позиции returns this same object.
            ПозицииWrapper = new DataSourceWrapper<ICollection<ПозицияПланаЗакупок223>>();

            regNumButtonEdit.ButtonClick += (s, e) => RegNumLabelClicked(s, e);
            btnUpdate.Click += (s, e) => UpdateVersionClicked(s, e);
            // Because this is a CheckButton handled on CheckedChanged, both pressing and releasing
            // it raise ПроверитьНаОшибкиClicked.
            проверитьButton.CheckedChanged += (s, e) => ПроверитьНаОшибкиClicked(s, e);
            печатьButton.Click += (s, e) => ФормаОбоснованияClicked(s, e);
            веисButton.Click += (s, e) => Export2EisClicked(s, e);
            журналВерсийButton.Click += (s, e) => ЖурналВерсийClicked(s, e);
            tabControl.SelectedIndexChanged += (s, e) =>
            {
                // First throws if the selected page has no entry in tabs, which is why both pages
                // are registered in the dictionary above.
                var next = tabs.First(x => x.Value == tabControl.SelectedTabPage).Key;
                // The old tab is read before currentTab is overwritten, so the event carries the
                // previous and new tabs in that order.
                var prev = currentTab;
                currentTab = next;
                SelectedTabChanged(this, new PurchasePlan223EditViewSelectedTabChangedEventArgs(prev, next));
            };
            // On load, focus goes to the year label rather than to any of the editors.
            Load += (s, e) => ActiveControl = yearLabel;
        }

        /// <summary>
        /// The post-increment gives the index of the new row: on an empty panel the first call uses
        /// row 0 and leaves RowCount at 1. The caption goes in column 0 and the control fills
        /// column 1.
        /// </summary>
        private static T AddRow<T>(TableLayoutPanel panel, string caption, T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            var row = panel.RowCount++;
            panel.Controls.Add(new LabelControl { Text = caption, Dock = DockStyle.Fill }, 0, row);
            panel.Controls.Add(control, 1, row);
            return control;
        }

        private static IDataSource<decimal?> Decimal(TableLayoutPanel panel, string caption)
        {
            // Each amount is a plain TextEdit bound as a nullable decimal, with null as the value
            // it starts from.
            return new DecimalDataSource(AddRow(panel, caption, new TextEdit()), (decimal?)null);
        }

        protected override string EntityName => "План закупок";

        public DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик> Заказчик { get; }

        /// <summary>
        /// Implements the interface member explicitly, so the mapping view sees only
        /// IDataSource&lt;Заказчик&gt; while callers of the class keep the concrete wrapper type.
        /// </summary>
        IDataSource<Заказчик> IPurchasePlan223MappingView.Заказчик => Заказчик;

        public DataSourceWrapper<ICollection<ПозицияПланаЗакупок223>> ПозицииWrapper { get; }

        public ПозицииПланаЗакупок223ListControl ПозицииПланаЗакупок223ListControl => позицииListControl;

        public IDataSource<DateTime?> ДатаНачалаДействияПлана { get; }
        public IDataSource<DateTime?> ДатаОкончанияДействияПлана { get; }
        public IDataSource<DateTime?> ДатаСоздания { get; }
        public IDataSource<DateTime?> ДатаУтвержденияВерсии { get; }
        public IDataSource<НормативноПравовойАктПланаЗакупок223> НормативноПравовойАкт { get; }
        public IDataSource<string> РеестровыйНомерПЗ223 { get; }
        public IDataSource<string> СсылкаId { get; }
        public IDataSource<long?> ПзId { get; }
        public IDataSource<int> ОтчетныйГод { get; }
        public IDataSource<int> ВерсияЕИС { get; }
        public IDataSource<ICollection<ПозицияПланаЗакупок223>> Позиции => ПозицииWrapper;
        public IDataSource<СтатусПланаЗакупок223> Статус { get; }
        public IDataSource<decimal?> СовокупныйОбъемЗакупок { get; }
        public IDataSource<decimal?> ИсключаемыйОбъемЗакупок { get; }
        public IDataSource<decimal?> ОбъемЗакупокСМП { get; }
        public IDataSource<decimal?> ОбъемЗакупокСМППроцент { get; }
        public IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупок { get; }
        public IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупокУвеличение { get; }
        public IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупокПроцент { get; }
        public IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупокСМП { get; }
        public IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупокСМПУвеличение { get; }
        public IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупокСМППроцент { get; }

        /// <summary>
        /// string.Format renders a null customer as an empty string, so the line reads "Заказчик:
        /// ". A null npa likewise leaves "НПА: ".
        /// </summary>
        public void SetPurchasePlan223Header(int year, Заказчик customer, string regNum, string npa)
        {
            yearLabel.Text = string.Format("План закупок на {0} год", year);
            customerLabel.Text = string.Format("Заказчик: {0}", customer);
            regNumButtonEdit.Text = regNum;
            npaLabel.Text = "НПА: " + npa;
        }

        /// <summary>The refresh button and both version labels are shown or hidden together.</summary>
        public void SetEisVersionLabelBlockVisibility(bool visible)
        {
            btnUpdate.Visible = visible;
            labelControlEisVersion.Visible = visible;
            labelControlEisVersionText.Visible = visible;
        }

        public void SetEisVersion(string version)
        {
            labelControlEisVersion.Text = version;
        }

        public void SetUpdateBtnEnabled(bool enabled)
        {
            btnUpdate.Enabled = enabled;
        }

        public void SetКопироватьНаДругойГодEnabled(bool enabled)
        {
            // Passes the flag through to the positions list control, which owns the copy action.
            позицииListControl.SetКопироватьНаДругойГодEnabled(enabled);
        }

        /// <summary>A null plan (the form holds invalid data) clears the totals line.</summary>
        public void UpdateИтоговыеПоказатели(ПланЗакупок223 пз223)
        {
            // A plan whose position collection is null counts as 0 positions; a plan with 3
            // positions shows "Позиций в плане: 3".
            итоговыеПоказателиLabel.Text = пз223 == null
                ? ""
                : string.Format("Позиций в плане: {0}", пз223.Позиции?.Count ?? 0);
        }
    }
}
