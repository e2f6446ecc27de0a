/*
 * Builds the monthly 223-FZ report window, which collects a customer, a month and a mode, then
 * shows the figures and grids the presenter pushes back. Every button, link and grid action is
 * turned into a view event, and nothing is computed here. The presenter fills the summary labels
 * through SetРаздел2Суммы, the breakdown grid through ПоказатьРасшифровку and the second-tab grid
 * through SetЕжемесячныйОтчет223ФзРаздел3GridItems. Opening a purchase takes one of two routes:
 * breakdown rows are raised to the presenter, while second-tab rows go straight to an editor. The
 * constructor needs every designer control to exist before it attaches handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ;
using ДоляРосТоваровРежим = Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.ДоляРосТоваровРежим;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Presentation.Forms.Отчеты.ЕжемесячныйОтчет223ФЗ;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Properties;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Controls.GroupList;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Disposer = Mirivex.Clr.Disposer;

namespace Costs.Presentation.Forms.ЕжемесячныйОтчетПо223ФЗ {
	/// <summary>
	/// Implements IЕжемесяныйОтчет223ФЗView. It exposes the report parameters as data sources and
	/// the user's actions as events, and it receives results through plain setter methods.
	/// </summary>
	public class ЕжемесячныйОтчет223ФЗView : BaseView, IЕжемесяныйОтчет223ФЗView {
		/// <summary>
		/// Set once in the constructor. Each call creates a new editor from the UI factory, so
		/// every open gets its own editor instance.
		/// </summary>
		private Func<IЗакупкаEditor> закупкаEditorProvider;
		/// <summary>
		/// Binds comboBoxEditРежим223 to the enum. The Режим223 property reads it, and its
		/// ValueChanged is forwarded as Режим223Changed.
		/// </summary>
		private readonly EnumDataSource<ДоляРосТоваровРежим> _режим223DataSource;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroupОборона;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroupКредиты;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroupАтомнаяЭнергия;
		private DXLookupControlЗаказчик dxLookupControlЗаказчик;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonСохранитьВXls;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		/// <summary>
		/// The contract breakdown grid is single-select with Excel export on. Its columns and key
		/// are set in the constructor, and it is filled only by ПоказатьРасшифровку.
		/// </summary>
		private Mirivex.Controls.DXGrid.DXGridView dxGridViewРасшифровка;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		/// <summary>
		/// The group around the breakdown grid starts disabled in the designer. It stays disabled
		/// until ПоказатьРасшифровку receives a non-null list.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupРасшифровка;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControl layoutControl2;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraEditors.LabelControl linkAll;
		/// <summary>
		/// Unlike the other figure labels, this one has no HTML enabled and no click handler.
		/// SetРаздел2Суммы always sets it to a dash.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl linkНеразм;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraEditors.LabelControl linkНеРазмЗак;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		/// <summary>
		/// The mask "MMMM yyyy" and the year-view calendar make this editor pick a month, not a
		/// day. Its value is exposed through Месяц.
		/// </summary>
		private DevExpress.XtraEditors.DateEdit dateEditПериод;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditРежим223;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemРежим223;
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		/// <summary>
		/// This grid sits alone on the second tab. It raises its own open and refresh events, which
		/// the constructor wires.
		/// </summary>
		private ЕжемесячныйОтчет223ФЗGrid ежемесячныйОтчет223ФзGrid;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.LabelControl linkНесост;
		private DevExpress.XtraEditors.LabelControl linkЕп;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
		private DevExpress.XtraEditors.LabelControl linkКонтрактыЧ16С4СубподрядСМСП;
		private DevExpress.XtraEditors.LabelControl linkКонтрактыЧ16С4ЛюбыеУчастники;
		private DevExpress.XtraEditors.LabelControl linkВсеКонтрактыЧ16С4;
		private DevExpress.XtraEditors.LabelControl linkКонтрактыЧ16С4ТолькоСМСП;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;

		/// <summary>
		/// InitializeComponent must run first, because every later statement subscribes to or
		/// configures a control that it creates.
		/// </summary>
		public ЕжемесячныйОтчет223ФЗView(IUIFactory ui) {
			InitializeComponent();
			// Each handler only re-raises the matching view event through InvokeHandler, so the
			// presenter decides what a click does.
			simpleButtonСохранитьВXls.Click += (a, b) => СохранитьВXlsClicked.InvokeHandler();
			linkAll.HyperlinkClick += (a, b) => РасшифровкаВсеClick.InvokeHandler();
			linkНеРазмЗак.HyperlinkClick += (a, b) => РасшифровкаНеРазмЗакClick.InvokeHandler();
			linkЕп.HyperlinkClick += (a, b) => РасшифровкаЕпClick.InvokeHandler();
			linkНесост.HyperlinkClick += (a, b) => РасшифровкаНеСостоялисьClick.InvokeHandler();
			linkВсеКонтрактыЧ16С4.HyperlinkClick += (a, b) => РасшифровкаВсеКонтрактыЧ16С4Click.InvokeHandler();
			linkКонтрактыЧ16С4ЛюбыеУчастники.HyperlinkClick += (a, b) => РасшифровкаКонтрактыЧ16С4ЛюбыеУчастникиClick.InvokeHandler();
			linkКонтрактыЧ16С4ТолькоСМСП.HyperlinkClick += (a, b) => РасшифровкаКонтрактыЧ16С4ТолькоСМСПClick.InvokeHandler();
			linkКонтрактыЧ16С4СубподрядСМСП.HyperlinkClick += (a, b) => РасшифровкаКонтрактыЧ16С4СубподрядСМСПClick.InvokeHandler();
			// The customer lookup preselects an entry when there is exactly one to choose from, so
			// a single-customer user can build the report without picking.
			Заказчик = ui.CreateЗаказчикLookupController(dxLookupControlЗаказчик, this).SelectSingleByDefault();
			// The lambda defers editor creation until a purchase is actually opened, instead of
			// building one when the window is constructed.
			закупкаEditorProvider = () => ui.CreateЗакупкаEditor();
			var today = DateTime.Today;
			// On the 1st–10th of a month the default period is the previous month, later it is the
			// current month; e.g. today 2024-03-07 gives 2024-02-01, today 2024-03-15 gives
			// 2024-03-01. Days are compared, so the cutoff day 10 still falls back.
			var startDate = today.Day <= 10 ? new DateTime(today.Year, today.Month, 1).AddMonths(-1) : new DateTime(today.Year, today.Month, 1);
			// The picker cannot go past today, so a future month can never be chosen; the default
			// start date above is always on or before today.
			dateEditПериод.Properties.MaxValue = today;
			Месяц = new DateTimeDataSource(dateEditПериод, startDate).NotNull();
			// Only the two 223 modes are offered, with the extended mode preselected; the Режим223
			// property falls back to the same mode when the combo holds no value.
			_режим223DataSource = new EnumDataSource<ДоляРосТоваровРежим>(comboBoxEditРежим223, ДоляРосТоваровРежим.ФЗ223_12, true, null, visibleItemFilter: x => x == ДоляРосТоваровРежим.ФЗ223_12 || x == ДоляРосТоваровРежим.ФЗ223_6);
			// The view itself is passed as the sender, so a handler of Режим223Changed can read
			// Режим223 from it.
			_режим223DataSource.ValueChanged += (s, a) => Режим223Changed.InvokeHandler(this);
			// The two sum columns use "{0:#,0.00}", so 1234567.5 shows as 1,234,567.50 under the
			// invariant culture; the separators follow the current culture.
			var columnBuilder = new ColumnBuilder<Отчет223ЗакупкаDto>()
				.String("Способ закупки", x => x.СпособЗакупки)
				.SinglelineString("Название закупки", x => x.НазваниеЗакупки).Width(500)
				.SinglelineString("Предмет контракта", x => x.ПредметКонтракта).Width(500)
				.Date("Дата заключения контракта", x => x.ДатаЗаключенияКонтракта)
				.DecimalSumm("Начальная сумма контракта", x => x.НачальнаяСуммаКонтракта, "{0:#,0.00}")
				.DecimalSumm("Сумма контракта", x => x.СуммаКонтракта, "{0:#,0.00}")
				.String("Номер контраката", x => x.НомерКонтракта)
				.String("Реестровый номер контракта", x => x.РеестровыйНомерКонтракта)
				.Enum("Результат проведения", x => x.РезультатПроведения)
				.Date("Дата последнего доп. соглашения", x => x.ДатаПоследнегоДопСоглашения);
			// Rows are keyed by Id, the DTO property given to Init here.
			dxGridViewРасшифровка.Init(columnBuilder, x => x.Id);
			dxGridViewРасшифровка.DoubleClicked += (s, a) => OpenЗакупка();
			// This action uses Invoke rather than InvokeHandler, so a handler for
			// ОбновитьРаздел2ИРаздел3Clicked must be attached before it is clicked.
			dxGridViewРасшифровка.AddAction("Обновить", (s, a) => ОбновитьРаздел2ИРаздел3Clicked.Invoke(this, EventArgs.Empty), Resources.refresh_16_1);
			// The returned action is kept so the focus handler below can switch it on and off.
			var openЗакупкаAction = dxGridViewРасшифровка.AddAction("Открыть контракт", (s, a) => OpenЗакупка(), Resources.open_16);
			// The open action follows the focused row, so it is disabled whenever nothing is
			// selected in the breakdown grid.
			dxGridViewРасшифровка.FocusedElementChanged += (s, a) => { openЗакупкаAction.Enabled = dxGridViewРасшифровка.GetSelection<Отчет223ЗакупкаDto>().Any(); };
			// Second-tab purchases open directly through the editor in
			// OnOpenЗакупкаРаздел3Clicked, bypassing the presenter's OpenЗакупкаClick.
			ежемесячныйОтчет223ФзGrid.OpenЗакупкаClicked += OnOpenЗакупкаРаздел3Clicked;
			ежемесячныйОтчет223ФзGrid.RefreshClick += (a, b) => OnRefreshРаздел3Clicked.InvokeHandler();
			// The first tab, the contract counts and totals, is always shown first on opening.
			tabbedControlGroup1.SelectedTabPageIndex = 0;
			// Registering the breakdown grid lets its layout settings be stored and restored
			// between sessions.
			ConfigurationRegistry.Register(dxGridViewРасшифровка);
		}

		/// <summary>
		/// Carries the single selected breakdown row; OpenЗакупка raises it.
		/// </summary>
		public event ObjectHandler<Отчет223ЗакупкаDto> OpenЗакупкаClick;
		public event EventHandler СохранитьВXlsClicked;
		public event EventHandler OnRefreshРаздел3Clicked;
		public event EventHandler ОбновитьРаздел2ИРаздел3Clicked;
		public event EventHandler Режим223Changed;
		public event EventHandler РасшифровкаВсеClick;
		public event EventHandler РасшифровкаНеРазмЗакClick;
		public event EventHandler РасшифровкаЕпClick;
		public event EventHandler РасшифровкаНеСостоялисьClick;
		public event EventHandler РасшифровкаВсеКонтрактыЧ16С4Click;
		public event EventHandler РасшифровкаКонтрактыЧ16С4ЛюбыеУчастникиClick;
		public event EventHandler РасшифровкаКонтрактыЧ16С4ТолькоСМСПClick;
		public event EventHandler РасшифровкаКонтрактыЧ16С4СубподрядСМСПClick;

		/// <summary>
		/// Assigned once in the constructor from the lookup controller bound to
		/// dxLookupControlЗаказчик.
		/// </summary>
		public IDataSource<Заказчик> Заказчик { get; private set; }
		/// <summary>
		/// Starts at the default period computed in the constructor and follows the date editor
		/// afterwards.
		/// </summary>
		public IDataSource<DateTime> Месяц { get; }
		/// <summary>
		/// A null combo value reads as the extended mode, so callers always get a defined mode.
		/// </summary>
		public ДоляРосТоваровРежим Режим223 => _режим223DataSource.Value ?? ДоляРосТоваровРежим.ФЗ223_12;

		/// <summary>
		/// Each count and sum is formatted with N2, so a count of 12 with a sum of 1500000 reads
		/// "12 (на сумму 1,500,000.00 р.)" under the invariant culture. Every link except
		/// linkНеразм keeps a dash until this method is first called.
		/// </summary>
		public void SetРаздел2Суммы(ЕжемесячныйОтчет223ФЗРаздел2 раздел2) {
			// Each figure is wrapped in href so the HTML-enabled label raises HyperlinkClick; a
			// label whose AllowHtmlString is off would show the tags as text instead.
			linkAll.Text = $"<href>{раздел2.КоличествоВсехКонтрактовЗаОтчетныйПериод} (на сумму {раздел2.СуммаВсехКонтрактовЗаОтчетныйПериод:N2} р.)</href>";
			// This category has no drill-down; the label stays a plain dash and, unlike the other
			// figures, is never turned into a link.
			linkНеразм.Text = "-";
			// The remaining links follow the same pattern, each pairing one count with its sum
			// from раздел2.
			linkНеРазмЗак.Text = $"<href>{раздел2.КоличествоКонтрактовНеразмещенныхЗаказчиком} (на сумму {раздел2.СуммаКонтрактовНеразмещенныхЗаказчиком:N2} р.)</href>";
			linkЕп.Text = $"<href>{раздел2.КоличествоКонтрактовУЕдинственногоПоставщикаСНомерами} (на сумму {раздел2.СуммаКонтрактовУЕдинственногоПоставщикаСНомерами:N2} р.)</href>";
			linkНесост.Text = $"<href>{раздел2.КоличествоКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком} (на сумму {раздел2.СуммаКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком:N2} р.)</href>";
			linkВсеКонтрактыЧ16С4.Text = $"<href>{раздел2.КоличествоВсехКонтрактовЧ16С4} (на сумму {раздел2.СуммаВсехКонтрактовЧ16С4:N2} р.)</href>";
			linkКонтрактыЧ16С4ЛюбыеУчастники.Text = $"<href>{раздел2.КоличествоКонтрактовЧ16С4ЛюбыеУчастники} (на сумму {раздел2.СуммаКонтрактовЧ16С4ЛюбыеУчастники:N2} р.)</href>";
			linkКонтрактыЧ16С4ТолькоСМСП.Text = $"<href>{раздел2.КоличествоКонтрактовЧ16С4ТолькоСМСП} (на сумму {раздел2.СуммаКонтрактовЧ16С4ТолькоСМСП:N2} р.)</href>";
			linkКонтрактыЧ16С4СубподрядСМСП.Text = $"<href>{раздел2.КоличествоКонтрактовЧ16С4СубподрядСМСП} (на сумму {раздел2.СуммаКонтрактовЧ16С4СубподрядСМСП:N2} р.)</href>";
		}

		/// <summary>
		/// The button starts disabled in the designer, so export is unavailable until the presenter
		/// enables it here.
		/// </summary>
		public void SetСохранитьВXlsEnabled(Boolean enable) => simpleButtonСохранитьВXls.Enabled = enable;
		public void SetЕжемесячныйОтчет223ФзРаздел3GridEnabled(Boolean enabled) => ежемесячныйОтчет223ФзGrid.Enabled = enabled;

		/// <summary>
		/// A null payload from the grid is ignored. Depending on the flag, the editor opens either
		/// the purchase specification asynchronously or the purchase itself by its id.
		/// </summary>
		private void OnOpenЗакупкаРаздел3Clicked(Object sender, ObjectEventArgs<СпецификацияOpenerEventArgs> e) {
			if (e.Value == null) {
				return;
			}

			// The specification opener receives an empty callback, so nothing extra runs after the
			// specification opens.
			if (e.Value.ОткрытьСпецификацию) {
				закупкаEditorProvider()
					.StartEditEntityAsync(
						new СпецификацияЗакупкиOpener(e.Value,
							() => {
							})
					);
			}
			else {
				// Opens the purchase by id with a newly created editor.
				закупкаEditorProvider().StartEdit(e.Value.ЗакупкаId);
			}
		}

		/// <summary>
		/// With Multiselect off the selection has at most one row, so only the first entry is used;
		/// an empty selection does nothing.
		/// </summary>
		private void OpenЗакупка() {
			var selected = dxGridViewРасшифровка.GetSelection<Отчет223ЗакупкаDto>();

			if (selected.WithEnumerable().Any()) {
				// This raises the event without a null check, so a presenter must subscribe before
				// any double-click or use of the open action.
				OpenЗакупкаClick(this, selected[0]);
			}
		}

		/// <summary>
		/// Forwarded directly to the second-tab grid.
		/// </summary>
		public void ЕжемесячныйОтчет223ФзРаздел3GridExpandGroups() => ежемесячныйОтчет223ФзGrid.ExpandGroups();

		/// <summary>
		/// SetupMode runs before Items is assigned so the grid is configured for the current mode
		/// before it receives rows.
		/// </summary>
		public void SetЕжемесячныйОтчет223ФзРаздел3GridItems(List<ЕжемесячныйОтчет223ФЗРаздел3Или4Model> items) {
			ежемесячныйОтчет223ФзGrid.SetupMode();
			ежемесячныйОтчет223ФзGrid.Items = items;
		}

		/// <summary>
		/// The clear and add run inside one data update, so the grid redraws once, and the finally
		/// block ends the update even if AddItems throws.
		/// </summary>
		public void ПоказатьРасшифровку(IList<Отчет223ЗакупкаDto> items, String caption) {
			dxGridViewРасшифровка.BeginDataUpdate();
			try {
				dxGridViewРасшифровка.ClearItems();
				// A null list is passed through WithEnumerable, and it is a null list, not an
				// empty one, that disables the group and restores the default caption.
				dxGridViewРасшифровка.AddItems(items.WithEnumerable());
			}
			finally {
				dxGridViewРасшифровка.EndDataUpdate();
			}

			// An empty but non-null list still enables the group and shows the given caption with
			// no rows.
			var visible = items != null;
			// This follows the null check above, so an empty list still enables the group with no
			// rows.
			layoutControlGroupРасшифровка.Enabled = visible;
			layoutControlGroupРасшифровка.Text = visible ? caption : "Расшифровка контрактов";
		}
		/// <summary>
		/// Only designer-created components are disposed here; the controls themselves are released
		/// through base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, the layout items and their nesting. BeginInit and SuspendLayout
		/// hold off layout until the matching EndInit and ResumeLayout calls at the end. The
		/// summary area is a table of 3 columns (600, 200 and auto) by 9 rows, with text labels in
		/// column 0 and figure links in column 1. The row heights 30+25+50+25+40+35+40+50+50 add up
		/// to 345, which matches Root's height. The first tab holds the summary and the breakdown
		/// grid, and the second holds the section grid. The top caption item is set to
		/// LayoutVisibility.Never, so that label never shows.
		/// </summary>
		private void InitializeComponent() {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ЕжемесячныйОтчет223ФЗView));
			var columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
			var columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
			var columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
			var rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
			var rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
			var rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
			var rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
			var rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
			var rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
			var rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
			var rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
			var rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
			navBarGroupОборона = new DevExpress.XtraNavBar.NavBarGroup();
			navBarGroupКредиты = new DevExpress.XtraNavBar.NavBarGroup();
			navBarGroupАтомнаяЭнергия = new DevExpress.XtraNavBar.NavBarGroup();
			dxLookupControlЗаказчик = new DXLookupControlЗаказчик();
			layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			ежемесячныйОтчет223ФзGrid = new ЕжемесячныйОтчет223ФЗGrid();
			dateEditПериод = new DevExpress.XtraEditors.DateEdit();
			comboBoxEditРежим223 = new DevExpress.XtraEditors.ComboBoxEdit();
			layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
			linkКонтрактыЧ16С4СубподрядСМСП = new DevExpress.XtraEditors.LabelControl();
			linkКонтрактыЧ16С4ЛюбыеУчастники = new DevExpress.XtraEditors.LabelControl();
			linkВсеКонтрактыЧ16С4 = new DevExpress.XtraEditors.LabelControl();
			linkКонтрактыЧ16С4ТолькоСМСП = new DevExpress.XtraEditors.LabelControl();
			labelControl14 = new DevExpress.XtraEditors.LabelControl();
			labelControl13 = new DevExpress.XtraEditors.LabelControl();
			labelControl12 = new DevExpress.XtraEditors.LabelControl();
			labelControl11 = new DevExpress.XtraEditors.LabelControl();
			linkAll = new DevExpress.XtraEditors.LabelControl();
			linkНеразм = new DevExpress.XtraEditors.LabelControl();
			linkНесост = new DevExpress.XtraEditors.LabelControl();
			linkЕп = new DevExpress.XtraEditors.LabelControl();
			linkНеРазмЗак = new DevExpress.XtraEditors.LabelControl();
			labelControl6 = new DevExpress.XtraEditors.LabelControl();
			labelControl5 = new DevExpress.XtraEditors.LabelControl();
			labelControl4 = new DevExpress.XtraEditors.LabelControl();
			labelControl3 = new DevExpress.XtraEditors.LabelControl();
			labelControl2 = new DevExpress.XtraEditors.LabelControl();
			Root = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
			simpleButtonСохранитьВXls = new DevExpress.XtraEditors.SimpleButton();
			labelControl1 = new DevExpress.XtraEditors.LabelControl();
			dxGridViewРасшифровка = new Mirivex.Controls.DXGrid.DXGridView();
			layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemРежим223 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
			layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlGroupРасшифровка = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dateEditПериод.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)dateEditПериод.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)comboBoxEditРежим223.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
			layoutControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Root).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem22).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem23).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem24).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem25).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem26).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
			((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemРежим223).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroupРасшифровка).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
			SuspendLayout();
			// 
			// navBarGroupОборона
			// 
			navBarGroupОборона.Caption = "Стр. 2.1. Контракты по обороне страны и безопасности государства";
			navBarGroupОборона.Name = "navBarGroupОборона";
			navBarGroupОборона.Tag = System.Windows.Forms.CheckState.Unchecked;
			// 
			// navBarGroupКредиты
			// 
			navBarGroupКредиты.Caption = "Стр. 2.2. Контракты по предоставлению кредитов";
			navBarGroupКредиты.Name = "navBarGroupКредиты";
			navBarGroupКредиты.Tag = System.Windows.Forms.CheckState.Unchecked;
			// 
			// navBarGroupАтомнаяЭнергия
			// 
			navBarGroupАтомнаяЭнергия.Caption = "Стр. 2.4. Контракты по использованию атомной энергии";
			navBarGroupАтомнаяЭнергия.Name = "navBarGroupАтомнаяЭнергия";
			navBarGroupАтомнаяЭнергия.Tag = System.Windows.Forms.CheckState.Unchecked;
			// 
			// dxLookupControlЗаказчик
			// 
			dxLookupControlЗаказчик.Location = new System.Drawing.Point(74, 87);
			dxLookupControlЗаказчик.Margin = new System.Windows.Forms.Padding(0);
			dxLookupControlЗаказчик.MaximumSize = new System.Drawing.Size(165, 0);
			dxLookupControlЗаказчик.Name = "dxLookupControlЗаказчик";
			dxLookupControlЗаказчик.SelectedItem = null;
			dxLookupControlЗаказчик.ShowToolTips = true;
			dxLookupControlЗаказчик.Size = new System.Drawing.Size(165, 20);
			dxLookupControlЗаказчик.SupressChangeEventOnAssign = false;
			dxLookupControlЗаказчик.SupressRedundantEventOnSelect = false;
			dxLookupControlЗаказчик.TabIndex = 1;
			dxLookupControlЗаказчик.ToolTipController = null;
			// 
			// layoutControl1
			// 
			layoutControl1.Controls.Add(ежемесячныйОтчет223ФзGrid);
			layoutControl1.Controls.Add(dateEditПериод);
			layoutControl1.Controls.Add(comboBoxEditРежим223);
			layoutControl1.Controls.Add(layoutControl2);
			layoutControl1.Controls.Add(simpleButtonСохранитьВXls);
			layoutControl1.Controls.Add(labelControl1);
			layoutControl1.Controls.Add(dxGridViewРасшифровка);
			layoutControl1.Controls.Add(dxLookupControlЗаказчик);
			layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl1.Location = new System.Drawing.Point(0, 0);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(602, 217, 1212, 731);
			layoutControl1.Root = layoutControlGroup1;
			layoutControl1.Size = new System.Drawing.Size(989, 766);
			layoutControl1.TabIndex = 21;
			layoutControl1.Text = "layoutControl1";
			// 
			// ежемесячныйОтчет223ФзGrid
			// 
			ежемесячныйОтчет223ФзGrid.Location = new System.Drawing.Point(24, 162);
			ежемесячныйОтчет223ФзGrid.Name = "ежемесячныйОтчет223ФзGrid";
			ежемесячныйОтчет223ФзGrid.Size = new System.Drawing.Size(941, 580);
			ежемесячныйОтчет223ФзGrid.TabIndex = 26;
			// 
			// dateEditПериод
			// 
			dateEditПериод.EditValue = null;
			dateEditПериод.Location = new System.Drawing.Point(628, 87);
			dateEditПериод.Name = "dateEditПериод";
			dateEditПериод.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			dateEditПериод.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			dateEditПериод.Properties.Mask.EditMask = "MMMM yyyy";
			dateEditПериод.Properties.Mask.UseMaskAsDisplayFormat = true;
			dateEditПериод.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
			dateEditПериод.Size = new System.Drawing.Size(122, 20);
			dateEditПериод.StyleController = layoutControl1;
			dateEditПериод.TabIndex = 2;
			// 
			// comboBoxEditРежим223
			// 
			comboBoxEditРежим223.Location = new System.Drawing.Point(612, 87);
			comboBoxEditРежим223.Name = "comboBoxEditРежим223";
			comboBoxEditРежим223.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			comboBoxEditРежим223.Size = new System.Drawing.Size(255, 20);
			comboBoxEditРежим223.StyleController = layoutControl1;
			comboBoxEditРежим223.TabIndex = 27;
			// 
			// layoutControl2
			// 
			layoutControl2.Controls.Add(linkКонтрактыЧ16С4СубподрядСМСП);
			layoutControl2.Controls.Add(linkКонтрактыЧ16С4ЛюбыеУчастники);
			layoutControl2.Controls.Add(linkВсеКонтрактыЧ16С4);
			layoutControl2.Controls.Add(linkКонтрактыЧ16С4ТолькоСМСП);
			layoutControl2.Controls.Add(labelControl14);
			layoutControl2.Controls.Add(labelControl13);
			layoutControl2.Controls.Add(labelControl12);
			layoutControl2.Controls.Add(labelControl11);
			layoutControl2.Controls.Add(linkAll);
			layoutControl2.Controls.Add(linkНеразм);
			layoutControl2.Controls.Add(linkНесост);
			layoutControl2.Controls.Add(linkЕп);
			layoutControl2.Controls.Add(linkНеРазмЗак);
			layoutControl2.Controls.Add(labelControl6);
			layoutControl2.Controls.Add(labelControl5);
			layoutControl2.Controls.Add(labelControl4);
			layoutControl2.Controls.Add(labelControl3);
			layoutControl2.Controls.Add(labelControl2);
			layoutControl2.Location = new System.Drawing.Point(36, 192);
			layoutControl2.Name = "layoutControl2";
			layoutControl2.Root = Root;
			layoutControl2.Size = new System.Drawing.Size(917, 188);
			layoutControl2.TabIndex = 25;
			layoutControl2.Text = "layoutControl2";
			// 
			// linkКонтрактыЧ16С4СубподрядСМСП
			// 
			linkКонтрактыЧ16С4СубподрядСМСП.AllowHtmlString = true;
			linkКонтрактыЧ16С4СубподрядСМСП.Appearance.Options.UseTextOptions = true;
			linkКонтрактыЧ16С4СубподрядСМСП.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			linkКонтрактыЧ16С4СубподрядСМСП.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			linkКонтрактыЧ16С4СубподрядСМСП.Location = new System.Drawing.Point(602, 143);
			linkКонтрактыЧ16С4СубподрядСМСП.Name = "linkКонтрактыЧ16С4СубподрядСМСП";
			linkКонтрактыЧ16С4СубподрядСМСП.Size = new System.Drawing.Size(196, 13);
			linkКонтрактыЧ16С4СубподрядСМСП.StyleController = layoutControl2;
			linkКонтрактыЧ16С4СубподрядСМСП.TabIndex = 18;
			linkКонтрактыЧ16С4СубподрядСМСП.Text = "-";
			// 
			// linkКонтрактыЧ16С4ЛюбыеУчастники
			// 
			linkКонтрактыЧ16С4ЛюбыеУчастники.AllowHtmlString = true;
			linkКонтрактыЧ16С4ЛюбыеУчастники.Appearance.Options.UseTextOptions = true;
			linkКонтрактыЧ16С4ЛюбыеУчастники.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			linkКонтрактыЧ16С4ЛюбыеУчастники.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			linkКонтрактыЧ16С4ЛюбыеУчастники.Location = new System.Drawing.Point(602, 61);
			linkКонтрактыЧ16С4ЛюбыеУчастники.Name = "linkКонтрактыЧ16С4ЛюбыеУчастники";
			linkКонтрактыЧ16С4ЛюбыеУчастники.Size = new System.Drawing.Size(196, 13);
			linkКонтрактыЧ16С4ЛюбыеУчастники.StyleController = layoutControl2;
			linkКонтрактыЧ16С4ЛюбыеУчастники.TabIndex = 17;
			linkКонтрактыЧ16С4ЛюбыеУчастники.Text = "-";
			// 
			// linkВсеКонтрактыЧ16С4
			// 
			linkВсеКонтрактыЧ16С4.AllowHtmlString = true;
			linkВсеКонтрактыЧ16С4.Appearance.Options.UseTextOptions = true;
			linkВсеКонтрактыЧ16С4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			linkВсеКонтрактыЧ16С4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			linkВсеКонтрактыЧ16С4.Location = new System.Drawing.Point(602, 23);
			linkВсеКонтрактыЧ16С4.Name = "linkВсеКонтрактыЧ16С4";
			linkВсеКонтрактыЧ16С4.Size = new System.Drawing.Size(196, 13);
			linkВсеКонтрактыЧ16С4.StyleController = layoutControl2;
			linkВсеКонтрактыЧ16С4.TabIndex = 16;
			linkВсеКонтрактыЧ16С4.Text = "-";
			// 
			// linkКонтрактыЧ16С4ТолькоСМСП
			// 
			linkКонтрактыЧ16С4ТолькоСМСП.AllowHtmlString = true;
			linkКонтрактыЧ16С4ТолькоСМСП.Appearance.Options.UseTextOptions = true;
			linkКонтрактыЧ16С4ТолькоСМСП.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			linkКонтрактыЧ16С4ТолькоСМСП.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			linkКонтрактыЧ16С4ТолькоСМСП.Location = new System.Drawing.Point(602, 98);
			linkКонтрактыЧ16С4ТолькоСМСП.Name = "linkКонтрактыЧ16С4ТолькоСМСП";
			linkКонтрактыЧ16С4ТолькоСМСП.Size = new System.Drawing.Size(196, 13);
			linkКонтрактыЧ16С4ТолькоСМСП.StyleController = layoutControl2;
			linkКонтрактыЧ16С4ТолькоСМСП.TabIndex = 14;
			linkКонтрактыЧ16С4ТолькоСМСП.Text = "-";
			// 
			// labelControl14
			// 
			labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControl14.Location = new System.Drawing.Point(40, 130);
			labelControl14.Name = "labelControl14";
			labelControl14.Size = new System.Drawing.Size(558, 39);
			labelControl14.StyleController = layoutControl2;
			labelControl14.TabIndex = 13;
			labelControl14.Text = resources.GetString("labelControl14.Text");
			// 
			// labelControl13
			// 
			labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControl13.Location = new System.Drawing.Point(40, 92);
			labelControl13.Name = "labelControl13";
			labelControl13.Size = new System.Drawing.Size(558, 26);
			labelControl13.StyleController = layoutControl2;
			labelControl13.TabIndex = 12;
			labelControl13.Text = "по результатам закупок, определенных Правительством РФ в соответствии с ч. 16 ст.4 ФЗ, участниками которых являются только СМСП (пп. «б» п. 4 Положения № 1352) ";
			// 
			// labelControl12
			// 
			labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControl12.Location = new System.Drawing.Point(40, 54);
			labelControl12.Name = "labelControl12";
			labelControl12.Size = new System.Drawing.Size(558, 26);
			labelControl12.StyleController = layoutControl2;
			labelControl12.TabIndex = 11;
			labelControl12.Text = "по результатам закупок, определенных Правительством РФ в соответствии с ч. 16 ст.4 ФЗ, участниками которых являются любые лица, в том числе СМСП (пп. «а» п. 4 Положения № 1352) ";
			// 
			// labelControl11
			// 
			labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControl11.Location = new System.Drawing.Point(20, 17);
			labelControl11.Name = "labelControl11";
			labelControl11.Size = new System.Drawing.Size(578, 26);
			labelControl11.StyleController = layoutControl2;
			labelControl11.TabIndex = 10;
			labelControl11.Text = "по результатам закупок, определенных Правительством РФ в соответствии с ч. 16 ст.4 ФЗ\r\nиз них: ";
			// 
			// linkAll
			// 
			linkAll.AllowHtmlString = true;
			linkAll.Appearance.Options.UseTextOptions = true;
			linkAll.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			linkAll.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			linkAll.Cursor = System.Windows.Forms.Cursors.Default;
			linkAll.Location = new System.Drawing.Point(602, -112);
			linkAll.Name = "linkAll";
			linkAll.Size = new System.Drawing.Size(196, 13);
			linkAll.StyleController = layoutControl2;
			linkAll.TabIndex = 1;
			linkAll.Text = "-";
			// 
			// linkНеразм
			// 
			linkНеразм.Appearance.Options.UseTextOptions = true;
			linkНеразм.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			linkНеразм.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			linkНеразм.Cursor = System.Windows.Forms.Cursors.Default;
			linkНеразм.Location = new System.Drawing.Point(602, -84);
			linkНеразм.Name = "linkНеразм";
			linkНеразм.Size = new System.Drawing.Size(196, 13);
			linkНеразм.StyleController = layoutControl2;
			linkНеразм.TabIndex = 3;
			linkНеразм.Text = "-";
			// 
			// linkНесост
			// 
			linkНесост.AllowHtmlString = true;
			linkНесост.Appearance.Options.UseTextOptions = true;
			linkНесост.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			linkНесост.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			linkНесост.Cursor = System.Windows.Forms.Cursors.Default;
			linkНесост.Location = new System.Drawing.Point(602, 177);
			linkНесост.Name = "linkНесост";
			linkНесост.Size = new System.Drawing.Size(196, 13);
			linkНесост.StyleController = layoutControl2;
			linkНесост.TabIndex = 5;
			linkНесост.Text = "-";
			// 
			// linkЕп
			// 
			linkЕп.AllowHtmlString = true;
			linkЕп.Appearance.Options.UseTextOptions = true;
			linkЕп.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			linkЕп.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			linkЕп.Cursor = System.Windows.Forms.Cursors.Default;
			linkЕп.Location = new System.Drawing.Point(602, -13);
			linkЕп.Name = "linkЕп";
			linkЕп.Size = new System.Drawing.Size(196, 13);
			linkЕп.StyleController = layoutControl2;
			linkЕп.TabIndex = 5;
			linkЕп.Text = "-";
			// 
			// linkНеРазмЗак
			// 
			linkНеРазмЗак.AllowHtmlString = true;
			linkНеРазмЗак.Appearance.Options.UseTextOptions = true;
			linkНеРазмЗак.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			linkНеРазмЗак.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			linkНеРазмЗак.Cursor = System.Windows.Forms.Cursors.Default;
			linkНеРазмЗак.Location = new System.Drawing.Point(602, -47);
			linkНеРазмЗак.Name = "linkНеРазмЗак";
			linkНеРазмЗак.Size = new System.Drawing.Size(196, 13);
			linkНеРазмЗак.StyleController = layoutControl2;
			linkНеРазмЗак.TabIndex = 5;
			linkНеРазмЗак.Text = "-";
			// 
			// labelControl6
			// 
			labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControl6.Location = new System.Drawing.Point(20, 177);
			labelControl6.Name = "labelControl6";
			labelControl6.Size = new System.Drawing.Size(578, 39);
			labelControl6.StyleController = layoutControl2;
			labelControl6.TabIndex = 4;
			labelControl6.Text = resources.GetString("labelControl6.Text");
			// 
			// labelControl5
			// 
			labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControl5.Location = new System.Drawing.Point(20, -13);
			labelControl5.Name = "labelControl5";
			labelControl5.Size = new System.Drawing.Size(578, 13);
			labelControl5.StyleController = layoutControl2;
			labelControl5.TabIndex = 4;
			labelControl5.Text = "по результатам закупок у единственного поставщика (подрядчика, исполнителя), предусмотренных ст. 3.6 ФЗ";
			// 
			// labelControl4
			// 
			labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControl4.Location = new System.Drawing.Point(20, -53);
			labelControl4.Name = "labelControl4";
			labelControl4.Size = new System.Drawing.Size(578, 26);
			labelControl4.StyleController = layoutControl2;
			labelControl4.TabIndex = 4;
			labelControl4.Text = "по результатам закупок, указанных в п. 1 - 3 ч. 15 ст. 4 ФЗ, в случае принятия заказчиком решения о неразмещении сведений о таких закупках в ЕИС";
			// 
			// labelControl3
			// 
			labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControl3.Location = new System.Drawing.Point(20, -84);
			labelControl3.Name = "labelControl3";
			labelControl3.Size = new System.Drawing.Size(578, 13);
			labelControl3.StyleController = layoutControl2;
			labelControl3.TabIndex = 2;
			labelControl3.Text = "по результатам закупок, сведения о которых не подлежат размещению в ЕИС в соответствии с ч. 15 ст. 4 ФЗ";
			// 
			// labelControl2
			// 
			labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl2.Location = new System.Drawing.Point(2, -118);
			labelControl2.Name = "labelControl2";
			labelControl2.Size = new System.Drawing.Size(596, 26);
			labelControl2.StyleController = layoutControl2;
			labelControl2.TabIndex = 0;
			labelControl2.Text = "Всего договоров, заключенных заказчиком по результатам закупки товаров, работ, услуг\r\nиз них:";
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItem8,
				layoutControlItem9,
				layoutControlItem10,
				layoutControlItem11,
				layoutControlItem12,
				layoutControlItem13,
				layoutControlItem6,
				layoutControlItem16,
				layoutControlItem17,
				layoutControlItem14,
				layoutControlItem22,
				layoutControlItem23,
				layoutControlItem24,
				layoutControlItem25,
				layoutControlItem19,
				layoutControlItem18,
				layoutControlItem21,
				layoutControlItem26});
			Root.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			Root.Name = "Root";
			columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
			columnDefinition1.Width = 600D;
			columnDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
			columnDefinition2.Width = 200D;
			columnDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
			columnDefinition3.Width = 100D;
			Root.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
				columnDefinition1,
				columnDefinition2,
				columnDefinition3});
			rowDefinition1.Height = 30D;
			rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition2.Height = 25D;
			rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition3.Height = 50D;
			rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition4.Height = 25D;
			rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition5.Height = 40D;
			rowDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition6.Height = 35D;
			rowDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition7.Height = 40D;
			rowDefinition7.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition8.Height = 50D;
			rowDefinition8.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition9.Height = 50D;
			rowDefinition9.SizeType = System.Windows.Forms.SizeType.Absolute;
			Root.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
				rowDefinition1,
				rowDefinition2,
				rowDefinition3,
				rowDefinition4,
				rowDefinition5,
				rowDefinition6,
				rowDefinition7,
				rowDefinition8,
				rowDefinition9});
			Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			Root.Size = new System.Drawing.Size(900, 345);
			Root.TextVisible = false;
			// 
			// layoutControlItem8
			// 
			layoutControlItem8.AppearanceItemCaption.BorderColor = System.Drawing.Color.Gray;
			layoutControlItem8.AppearanceItemCaption.Options.UseBorderColor = true;
			layoutControlItem8.Control = labelControl2;
			layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem8.Location = new System.Drawing.Point(0, 0);
			layoutControlItem8.Name = "layoutControlItem8";
			layoutControlItem8.Size = new System.Drawing.Size(600, 30);
			layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem8.TextVisible = false;
			layoutControlItem8.TrimClientAreaToControl = false;
			// 
			// layoutControlItem9
			// 
			layoutControlItem9.Control = labelControl3;
			layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem9.Location = new System.Drawing.Point(0, 30);
			layoutControlItem9.Name = "layoutControlItem9";
			layoutControlItem9.OptionsTableLayoutItem.RowIndex = 1;
			layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
			layoutControlItem9.Size = new System.Drawing.Size(600, 25);
			layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem9.TextVisible = false;
			layoutControlItem9.TrimClientAreaToControl = false;
			// 
			// layoutControlItem10
			// 
			layoutControlItem10.Control = labelControl4;
			layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem10.Location = new System.Drawing.Point(0, 55);
			layoutControlItem10.Name = "layoutControlItem10";
			layoutControlItem10.OptionsTableLayoutItem.RowIndex = 2;
			layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
			layoutControlItem10.Size = new System.Drawing.Size(600, 50);
			layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem10.TextVisible = false;
			layoutControlItem10.TrimClientAreaToControl = false;
			// 
			// layoutControlItem11
			// 
			layoutControlItem11.Control = linkНеРазмЗак;
			layoutControlItem11.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem11.Location = new System.Drawing.Point(600, 55);
			layoutControlItem11.Name = "layoutControlItem11";
			layoutControlItem11.OptionsTableLayoutItem.ColumnIndex = 1;
			layoutControlItem11.OptionsTableLayoutItem.RowIndex = 2;
			layoutControlItem11.Size = new System.Drawing.Size(200, 50);
			layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem11.TextVisible = false;
			layoutControlItem11.TrimClientAreaToControl = false;
			// 
			// layoutControlItem12
			// 
			layoutControlItem12.Control = linkНеразм;
			layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem12.Location = new System.Drawing.Point(600, 30);
			layoutControlItem12.Name = "layoutControlItem12";
			layoutControlItem12.OptionsTableLayoutItem.ColumnIndex = 1;
			layoutControlItem12.OptionsTableLayoutItem.RowIndex = 1;
			layoutControlItem12.Size = new System.Drawing.Size(200, 25);
			layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem12.TextVisible = false;
			layoutControlItem12.TrimClientAreaToControl = false;
			// 
			// layoutControlItem13
			// 
			layoutControlItem13.Control = linkAll;
			layoutControlItem13.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem13.Location = new System.Drawing.Point(600, 0);
			layoutControlItem13.Name = "layoutControlItem13";
			layoutControlItem13.OptionsTableLayoutItem.ColumnIndex = 1;
			layoutControlItem13.Size = new System.Drawing.Size(200, 30);
			layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem13.TextVisible = false;
			layoutControlItem13.TrimClientAreaToControl = false;
			// 
			// layoutControlItem6
			// 
			layoutControlItem6.Control = labelControl5;
			layoutControlItem6.Location = new System.Drawing.Point(0, 105);
			layoutControlItem6.Name = "layoutControlItem6";
			layoutControlItem6.OptionsTableLayoutItem.RowIndex = 3;
			layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
			layoutControlItem6.Size = new System.Drawing.Size(600, 25);
			layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItem16
			// 
			layoutControlItem16.Control = linkЕп;
			layoutControlItem16.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem16.Location = new System.Drawing.Point(600, 105);
			layoutControlItem16.Name = "layoutControlItem16";
			layoutControlItem16.OptionsTableLayoutItem.ColumnIndex = 1;
			layoutControlItem16.OptionsTableLayoutItem.RowIndex = 3;
			layoutControlItem16.Size = new System.Drawing.Size(200, 25);
			layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem16.TextVisible = false;
			// 
			// layoutControlItem17
			// 
			layoutControlItem17.Control = linkНесост;
			layoutControlItem17.Location = new System.Drawing.Point(600, 295);
			layoutControlItem17.Name = "layoutControlItem17";
			layoutControlItem17.OptionsTableLayoutItem.ColumnIndex = 1;
			layoutControlItem17.OptionsTableLayoutItem.RowIndex = 8;
			layoutControlItem17.Size = new System.Drawing.Size(200, 50);
			layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem17.TextVisible = false;
			// 
			// layoutControlItem14
			// 
			layoutControlItem14.Control = labelControl6;
			layoutControlItem14.Location = new System.Drawing.Point(0, 295);
			layoutControlItem14.Name = "layoutControlItem14";
			layoutControlItem14.OptionsTableLayoutItem.RowIndex = 8;
			layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
			layoutControlItem14.Size = new System.Drawing.Size(600, 50);
			layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem14.TextVisible = false;
			// 
			// layoutControlItem22
			// 
			layoutControlItem22.Control = labelControl11;
			layoutControlItem22.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem22.Location = new System.Drawing.Point(0, 130);
			layoutControlItem22.Name = "layoutControlItem22";
			layoutControlItem22.OptionsTableLayoutItem.RowIndex = 4;
			layoutControlItem22.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
			layoutControlItem22.Size = new System.Drawing.Size(600, 40);
			layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem22.TextVisible = false;
			layoutControlItem22.TrimClientAreaToControl = false;
			// 
			// layoutControlItem23
			// 
			layoutControlItem23.Control = labelControl12;
			layoutControlItem23.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem23.Location = new System.Drawing.Point(0, 170);
			layoutControlItem23.Name = "layoutControlItem23";
			layoutControlItem23.OptionsTableLayoutItem.RowIndex = 5;
			layoutControlItem23.Padding = new DevExpress.XtraLayout.Utils.Padding(40, 2, 2, 2);
			layoutControlItem23.Size = new System.Drawing.Size(600, 35);
			layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem23.TextVisible = false;
			layoutControlItem23.TrimClientAreaToControl = false;
			// 
			// layoutControlItem24
			// 
			layoutControlItem24.Control = labelControl13;
			layoutControlItem24.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem24.Location = new System.Drawing.Point(0, 205);
			layoutControlItem24.Name = "layoutControlItem24";
			layoutControlItem24.OptionsTableLayoutItem.RowIndex = 6;
			layoutControlItem24.Padding = new DevExpress.XtraLayout.Utils.Padding(40, 2, 2, 2);
			layoutControlItem24.Size = new System.Drawing.Size(600, 40);
			layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem24.TextVisible = false;
			layoutControlItem24.TrimClientAreaToControl = false;
			// 
			// layoutControlItem25
			// 
			layoutControlItem25.Control = labelControl14;
			layoutControlItem25.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem25.Location = new System.Drawing.Point(0, 245);
			layoutControlItem25.Name = "layoutControlItem25";
			layoutControlItem25.OptionsTableLayoutItem.RowIndex = 7;
			layoutControlItem25.Padding = new DevExpress.XtraLayout.Utils.Padding(40, 2, 2, 2);
			layoutControlItem25.Size = new System.Drawing.Size(600, 50);
			layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem25.TextVisible = false;
			layoutControlItem25.TrimClientAreaToControl = false;
			// 
			// layoutControlItem19
			// 
			layoutControlItem19.Control = linkКонтрактыЧ16С4ТолькоСМСП;
			layoutControlItem19.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem19.Location = new System.Drawing.Point(600, 205);
			layoutControlItem19.Name = "layoutControlItem19";
			layoutControlItem19.OptionsTableLayoutItem.ColumnIndex = 1;
			layoutControlItem19.OptionsTableLayoutItem.RowIndex = 6;
			layoutControlItem19.Size = new System.Drawing.Size(200, 40);
			layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem19.TextVisible = false;
			layoutControlItem19.TrimClientAreaToControl = false;
			// 
			// layoutControlItem18
			// 
			layoutControlItem18.Control = linkВсеКонтрактыЧ16С4;
			layoutControlItem18.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem18.Location = new System.Drawing.Point(600, 130);
			layoutControlItem18.Name = "layoutControlItem18";
			layoutControlItem18.OptionsTableLayoutItem.ColumnIndex = 1;
			layoutControlItem18.OptionsTableLayoutItem.RowIndex = 4;
			layoutControlItem18.Size = new System.Drawing.Size(200, 40);
			layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem18.TextVisible = false;
			layoutControlItem18.TrimClientAreaToControl = false;
			// 
			// layoutControlItem21
			// 
			layoutControlItem21.Control = linkКонтрактыЧ16С4ЛюбыеУчастники;
			layoutControlItem21.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem21.Location = new System.Drawing.Point(600, 170);
			layoutControlItem21.Name = "layoutControlItem21";
			layoutControlItem21.OptionsTableLayoutItem.ColumnIndex = 1;
			layoutControlItem21.OptionsTableLayoutItem.RowIndex = 5;
			layoutControlItem21.Size = new System.Drawing.Size(200, 35);
			layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem21.TextVisible = false;
			layoutControlItem21.TrimClientAreaToControl = false;
			// 
			// layoutControlItem26
			// 
			layoutControlItem26.Control = linkКонтрактыЧ16С4СубподрядСМСП;
			layoutControlItem26.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			layoutControlItem26.Location = new System.Drawing.Point(600, 245);
			layoutControlItem26.Name = "layoutControlItem26";
			layoutControlItem26.OptionsTableLayoutItem.ColumnIndex = 1;
			layoutControlItem26.OptionsTableLayoutItem.RowIndex = 7;
			layoutControlItem26.Size = new System.Drawing.Size(200, 50);
			layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem26.TextVisible = false;
			layoutControlItem26.TrimClientAreaToControl = false;
			// 
			// simpleButtonСохранитьВXls
			// 
			simpleButtonСохранитьВXls.AutoWidthInLayoutControl = true;
			simpleButtonСохранитьВXls.Enabled = false;
			simpleButtonСохранитьВXls.ImageOptions.Image = Resources.print_form_16x16;
			simpleButtonСохранитьВXls.Location = new System.Drawing.Point(772, 82);
			simpleButtonСохранитьВXls.MinimumSize = new System.Drawing.Size(100, 30);
			simpleButtonСохранитьВXls.Name = "simpleButtonСохранитьВXls";
			simpleButtonСохранитьВXls.Size = new System.Drawing.Size(112, 30);
			simpleButtonСохранитьВXls.StyleController = layoutControl1;
			simpleButtonСохранитьВXls.TabIndex = 5;
			simpleButtonСохранитьВXls.Text = "Печатная форма";
			// 
			// labelControl1
			// 
			labelControl1.Appearance.Image = Resources.checklist_32x32;
			labelControl1.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			labelControl1.Appearance.Options.UseImage = true;
			labelControl1.Appearance.Options.UseImageAlign = true;
			labelControl1.Appearance.Options.UseTextOptions = true;
			labelControl1.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			labelControl1.Location = new System.Drawing.Point(12, 12);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new System.Drawing.Size(965, 41);
			labelControl1.StyleController = layoutControl1;
			labelControl1.TabIndex = 0;
			labelControl1.Text = "Ежемесячный отчет по 223-ФЗ формируется ежемесячно";
			// 
			// dxGridViewРасшифровка
			// 
			dxGridViewРасшифровка.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			dxGridViewРасшифровка.ExportToExcelEnabled = true;
			dxGridViewРасшифровка.FocusedRowSourceIndex = null;
			dxGridViewРасшифровка.Location = new System.Drawing.Point(36, 426);
			dxGridViewРасшифровка.Multiselect = false;
			dxGridViewРасшифровка.Name = "dxGridViewРасшифровка";
			dxGridViewРасшифровка.RowPopupMenu = null;
			dxGridViewРасшифровка.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.Default;
			dxGridViewРасшифровка.ShowIndicator = true;
			dxGridViewРасшифровка.Size = new System.Drawing.Size(917, 304);
			dxGridViewРасшифровка.TabIndex = 4;
			dxGridViewРасшифровка.TopBarVisible = true;
			dxGridViewРасшифровка.УсловноеФорматированиеVisible = true;
			// 
			// layoutControlGroup1
			// 
			layoutControlGroup1.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
			layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
			layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItem4,
				simpleSeparator1,
				layoutControlGroup2,
				tabbedControlGroup1});
			layoutControlGroup1.Name = "Root";
			layoutControlGroup1.Size = new System.Drawing.Size(989, 766);
			layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			layoutControlItem4.Control = labelControl1;
			layoutControlItem4.Location = new System.Drawing.Point(0, 0);
			layoutControlItem4.MaxSize = new System.Drawing.Size(0, 50);
			layoutControlItem4.MinSize = new System.Drawing.Size(1, 17);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Size = new System.Drawing.Size(969, 45);
			layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem4.TextVisible = false;
			layoutControlItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// simpleSeparator1
			// 
			simpleSeparator1.AllowHotTrack = false;
			simpleSeparator1.Location = new System.Drawing.Point(0, 45);
			simpleSeparator1.Name = "simpleSeparator1";
			simpleSeparator1.Size = new System.Drawing.Size(969, 2);
			// 
			// layoutControlGroup2
			// 
			layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItem2,
				layoutControlItem15,
				layoutControlItemРежим223,
				layoutControlItem3});
			layoutControlGroup2.Location = new System.Drawing.Point(0, 47);
			layoutControlGroup2.Name = "layoutControlGroup2";
			layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 9, 2, 9);
			layoutControlGroup2.Size = new System.Drawing.Size(969, 69);
			layoutControlGroup2.Text = "Параметры отчета";
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Control = dxLookupControlЗаказчик;
			layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			layoutControlItem2.FillControlToClientArea = false;
			layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new System.Drawing.Size(215, 34);
			layoutControlItem2.Text = "Заказчик";
			layoutControlItem2.TextSize = new System.Drawing.Size(47, 13);
			layoutControlItem2.TrimClientAreaToControl = false;
			// 
			// layoutControlItem15
			// 
			layoutControlItem15.Control = dateEditПериод;
			layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			layoutControlItem15.FillControlToClientArea = false;
			layoutControlItem15.Location = new System.Drawing.Point(215, 0);
			layoutControlItem15.MaxSize = new System.Drawing.Size(176, 24);
			layoutControlItem15.MinSize = new System.Drawing.Size(176, 24);
			layoutControlItem15.Name = "layoutControlItem15";
			layoutControlItem15.Size = new System.Drawing.Size(176, 34);
			layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem15.Text = "Период";
			layoutControlItem15.TextSize = new System.Drawing.Size(47, 13);
			layoutControlItem15.TrimClientAreaToControl = false;
			// 
			// layoutControlItemРежим223
			// 
			layoutControlItemРежим223.Control = comboBoxEditРежим223;
			layoutControlItemРежим223.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			layoutControlItemРежим223.FillControlToClientArea = false;
			layoutControlItemРежим223.Location = new System.Drawing.Point(391, 0);
			layoutControlItemРежим223.MaxSize = new System.Drawing.Size(296, 34);
			layoutControlItemРежим223.MinSize = new System.Drawing.Size(296, 34);
			layoutControlItemРежим223.Name = "layoutControlItemРежим223";
			layoutControlItemРежим223.Size = new System.Drawing.Size(296, 34);
			layoutControlItemРежим223.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItemРежим223.Text = "Режим 223";
			layoutControlItemРежим223.TextSize = new System.Drawing.Size(47, 13);
			// 
			// layoutControlItem3
			// 
			layoutControlItem3.Control = simpleButtonСохранитьВXls;
			layoutControlItem3.FillControlToClientArea = false;
			layoutControlItem3.Location = new System.Drawing.Point(687, 0);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
			layoutControlItem3.Size = new System.Drawing.Size(258, 34);
			layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem3.TextVisible = false;
			layoutControlItem3.TrimClientAreaToControl = false;
			// 
			// tabbedControlGroup1
			// 
			tabbedControlGroup1.Location = new System.Drawing.Point(0, 116);
			tabbedControlGroup1.Name = "tabbedControlGroup1";
			tabbedControlGroup1.SelectedTabPage = layoutControlGroup3;
			tabbedControlGroup1.SelectedTabPageIndex = 0;
			tabbedControlGroup1.Size = new System.Drawing.Size(969, 630);
			tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlGroup3,
				layoutControlGroup5});
			// 
			// layoutControlGroup3
			// 
			layoutControlGroup3.CustomizationFormText = "Сведения о количестве и общей стоимости договоров";
			layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlGroup4,
				layoutControlGroupРасшифровка});
			layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
			layoutControlGroup3.Name = "layoutControlGroup3";
			layoutControlGroup3.Size = new System.Drawing.Size(945, 584);
			layoutControlGroup3.Text = "Сведения о количестве и общей стоимости договоров";
			// 
			// layoutControlGroup4
			// 
			layoutControlGroup4.ExpandButtonVisible = true;
			layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItem7});
			layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
			layoutControlGroup4.Name = "layoutControlGroup4";
			layoutControlGroup4.Size = new System.Drawing.Size(945, 234);
			layoutControlGroup4.Text = "Итоговые показатели";
			// 
			// layoutControlItem7
			// 
			layoutControlItem7.Control = layoutControl2;
			layoutControlItem7.FillControlToClientArea = false;
			layoutControlItem7.Location = new System.Drawing.Point(0, 0);
			layoutControlItem7.MaxSize = new System.Drawing.Size(0, 192);
			layoutControlItem7.MinSize = new System.Drawing.Size(827, 192);
			layoutControlItem7.Name = "layoutControlItem7";
			layoutControlItem7.Size = new System.Drawing.Size(921, 192);
			layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem7.TextVisible = false;
			layoutControlItem7.TrimClientAreaToControl = false;
			// 
			// layoutControlGroupРасшифровка
			// 
			layoutControlGroupРасшифровка.Enabled = false;
			layoutControlGroupРасшифровка.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItem1});
			layoutControlGroupРасшифровка.Location = new System.Drawing.Point(0, 234);
			layoutControlGroupРасшифровка.Name = "layoutControlGroupРасшифровка";
			layoutControlGroupРасшифровка.Size = new System.Drawing.Size(945, 350);
			layoutControlGroupРасшифровка.Text = "Расшифровка контрактов";
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = dxGridViewРасшифровка;
			layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new System.Drawing.Size(921, 308);
			layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem1.TextVisible = false;
			// 
			// layoutControlGroup5
			// 
			layoutControlGroup5.CustomizationFormText = "Сведения о закупках товаров российского происхождения";
			layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItem5});
			layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
			layoutControlGroup5.Name = "layoutControlGroup5";
			layoutControlGroup5.Size = new System.Drawing.Size(945, 584);
			layoutControlGroup5.Text = "Сведения о закупках товаров российского происхождения";
			// 
			// layoutControlItem5
			// 
			layoutControlItem5.Control = ежемесячныйОтчет223ФзGrid;
			layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			layoutControlItem5.Name = "layoutControlItem5";
			layoutControlItem5.Size = new System.Drawing.Size(945, 584);
			layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem5.TextVisible = false;
			// 
			// ЕжемесячныйОтчет223ФЗView
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(989, 766);
			Controls.Add(layoutControl1);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			IsModal = false;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ЕжемесячныйОтчет223ФЗView";
			Text = "Ежемесячный отчет по 223-ФЗ";
			Title = "Ежемесячный отчет по 223-ФЗ";
			((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dateEditПериод.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)dateEditПериод.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)comboBoxEditРежим223.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
			layoutControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)Root).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem22).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem23).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem24).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem25).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem21).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem26).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
			((System.ComponentModel.ISupportInitialize)simpleSeparator1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItemРежим223).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroupРасшифровка).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
			ResumeLayout(false);
		}
	}
}
