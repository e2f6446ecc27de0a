/*
 * A WinForms user control that shows ДоляРосRowModel rows in a DXGridView for a report, in one of
 * two layouts chosen by SetupMode: a grouped detail layout with group summaries, or a flat layout.
 * Toolbar actions and row double-clicks do not act on their own. They raise the control's events
 * (refresh, print form, export, open purchase) for the owner to handle. SetupMode builds the
 * columns through Init, and the group summaries are then attached by matching column captions.
 * Those summaries therefore rely on the captions in the column builders and the summary methods
 * staying identical. Filters, column filters and group state can be saved and restored around
 * reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.Utility;
using Costs.Controls;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Properties;
using Mirivex.UICommon;
using Mirivex.Controls.DXGrid;
using Mirivex.Clr;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.Отчеты.ДоляРосТоваров
{
	internal class ДоляРоссийскихТоваровGrid : XtraUserControl
	{
		private BarButtonItem openОбъектЗакупкиButton;

		private BarButtonItem печатнаяФормаButton;

		private BarButtonItem expandAllGroupsButton;

		private IContainer components;

		private DXGridView dxGridView;

		public event EventHandler ПечатнаяФормаClick;

		public event EventHandler RefreshClick;

		public event ObjectHandler<string> StatExportClicked;

		public event EventHandler<СпецификацияOpenerEventArgs> OpenЗакупкаClicked;

		/// <summary>
		/// Maps a column FieldName to the row accessor used for its Custom group summary.
		/// AddCustomGroupSummary fills it, each SetupMode clears it, and
		/// GridViewOnCustomSummaryCalculate reads it.
		/// </summary>
		private readonly Dictionary<string, Func<ДоляРосRowModel, decimal?>> customSummaryAccessors = new Dictionary<string, Func<ДоляРосRowModel, decimal?>>();

		public ДоляРоссийскихТоваровGrid()
		{
			InitializeComponent();

			this.dxGridView.SetCaptionToExportToExcelButton("Выгрузить в Excel");
			this.dxGridView.SetCaptionToColumnsCustimizationShowItemButton("Показать/скрыть столбцы");

			// AddAction returns the created bar item. Only items whose visibility or enabled state
			// changes later are kept in fields.
			this.dxGridView.AddAction(caption: "Обновить", action: delegate
			{
				this.RefreshClick.InvokeHandler(this);
			}, glyph: Resources.refresh_16_1);
			this.expandAllGroupsButton = this.dxGridView.AddAction(caption: "Раскрыть все группы", action: delegate
			{
				this.ExpandGroups();
			}, glyph: Resources.Group_16x16);
			this.печатнаяФормаButton = this.dxGridView.AddAction(caption: "Печатная форма", action: delegate
			{
				this.ПечатнаяФормаClick.InvokeHandler(this);
			}, glyph: Resources.print_form_16x16);
			this.openОбъектЗакупкиButton = this.dxGridView.AddAction(caption: "Открыть объект закупки", action: delegate
			{
				this.OpenКонтракт();
			}, glyph: Resources.open_16);
			// Forwards the grid's export request to StatExportClicked, passing only the string
			// value carried by the event.
			this.dxGridView.ExportClicked += delegate(object _, ObjectEventArgs<string> e)
			{
				StatExportClicked?.Invoke(this, e.Value);
			};

			// Subscribed once for the control's lifetime. The handler ignores every summary item
			// whose field has no accessor registered for the current mode.
			this.GridView.CustomSummaryCalculate += this.GridViewOnCustomSummaryCalculate;

			this.SetupОткрытьОбъектЗакупки();
			this.SetupGridClipboard();
			this.SetupGridProperties();

			this.GridView.OnDoubleClickRow(() =>
			{
				OpenКонтракт();
			});

			// Stays hidden until SetupMode turns it on for the detail layout, which is the only
			// layout that gets group summaries.
			this.expandAllGroupsButton.SetVisible(visible: false);

			// When the filter is cleared, all groups are expanded again. AutoExpandAllGroups is
			// forced on for the expansion and then set back to its previous value, so this side
			// effect does not change the option. ExpandGroups alone would leave it set to true.
			this.GridView.ColumnFilterChanged += delegate
			{
				if (string.IsNullOrWhiteSpace(this.GridView.ActiveFilterString))
				{
					bool optionsBehaviorAutoExpandAllGroups = this.GridView.OptionsBehavior.AutoExpandAllGroups;
					this.GridView.OptionsBehavior.AutoExpandAllGroups = true;
					this.ExpandGroups();
					this.GridView.OptionsBehavior.AutoExpandAllGroups = optionsBehaviorAutoExpandAllGroups;
				}
			};
		}

		private GridView GridView => dxGridView.GetGridView();

		/// <summary>
		/// Stays false until the Items setter first runs, so the getter does not query the grid
		/// before any data is bound.
		/// </summary>
		private bool itemsInitialized;

		private void SetupОткрытьОбъектЗакупки()
		{
			this.GridView.FocusedRowChanged += delegate
			{
				// The open button is enabled only when the focused row is a data row with a
				// ЗакупкаId and the button is visible. Group rows and rows without an id disable
				// it.
				this.openОбъектЗакупкиButton.Enabled = this.GetFocusedЗакупкаId().HasValue && this.ОткрытьОбъектЗакупкиаButtonVisible;
			};
		}

		/// <summary>
		/// Сделать кнопку открытия объекта закупки видимой/невидимой
		/// </summary>
		public bool ОткрытьОбъектЗакупкиаButtonVisible
		{
			get { return openОбъектЗакупкиButton.GetVisible(); }
			set { openОбъектЗакупкиButton.SetVisible(value); }
		}

		[Browsable(true)]
		[System.ComponentModel.DefaultValue(true)]
		public bool ПечатнаяФормаButtonVisible
		{
			get { return печатнаяФормаButton.GetVisible(); }
			set { печатнаяФормаButton.SetVisible(value); }
		}

		internal IList<ДоляРосRowModel> Items
		{
			get
			{
				if (!this.itemsInitialized)
				{
					// Returns a new empty list, so changes to it do not reach the grid.
					return new List<ДоляРосRowModel>();
				}

				return this.dxGridView.GetItems<ДоляРосRowModel>();
			}
			set
			{
				// A null value is bound as an empty list, and the control still counts as
				// initialized.
				this.dxGridView.SetItems(value ?? new List<ДоляРосRowModel>());
				this.itemsInitialized = true;
			}
		}

		internal string ActiveFilterString => this.GridView.ActiveFilterString;

		internal void SetActiveFilterString(string filter)
		{
			// Null becomes an empty string, which removes the active filter.
			this.GridView.ActiveFilterString = filter ?? string.Empty;
		}

		internal string SaveCustomFiltersState()
		{
			// Serializes the full grid state and keeps only the ColumnFilterStates node. That node
			// is re-wrapped under a SerializationState2 root of the same name, so
			// RestoreCustomFiltersState can pass the fragment straight to DeserializeState. Null
			// is returned when the node is absent.
			var fullState = this.dxGridView.GetStateSerializer().SerializeState();
			var doc = new XmlDocument();
			doc.LoadXml(fullState);
			var columnFiltersNode = doc.SelectSingleNode("/SerializationState2/ColumnFilterStates");
			if (columnFiltersNode == null) return null;

			var fragment = new XmlDocument();
			var root = fragment.CreateElement("SerializationState2");
			fragment.AppendChild(root);
			root.AppendChild(fragment.ImportNode(columnFiltersNode, deep: true));
			return fragment.OuterXml;
		}

		internal void RestoreCustomFiltersState(string stateXml)
		{
			// Null or blank input, such as the null returned by SaveCustomFiltersState, leaves the
			// grid untouched.
			if (string.IsNullOrWhiteSpace(stateXml)) return;
			this.dxGridView.GetStateSerializer().DeserializeState(stateXml);
		}

		internal Dictionary<string, ColumnFilterInfo> SaveColumnFilters()
		{
			// Keeps only columns that have both a non-empty filter string and a field name.
			// ToDictionary throws if two such columns share a FieldName.
			return this.GridView.Columns
				.Cast<GridColumn>()
				.Where(c => !string.IsNullOrEmpty(c.FilterInfo?.FilterString) &&
				            !string.IsNullOrEmpty(c.FieldName))
				.ToDictionary(c => c.FieldName, c => c.FilterInfo);
		}

		internal void RestoreColumnFilters(Dictionary<string, ColumnFilterInfo> filters)
		{
			// All column filters are cleared first, so a null map clears them without reapplying
			// any. Keys with no matching column are skipped.
			this.GridView.ClearColumnsFilter();
			if (filters == null) return;

			foreach (var kvp in filters)
			{
				var column = this.GridView.Columns[kvp.Key];
				if (column != null)
				{
					column.FilterInfo = kvp.Value;
				}
			}
		}

		internal IState SaveGroupsState()
		{
			return this.dxGridView.SaveState();
		}

		internal void RestoreGroupsState(IState state)
		{
			// A null state is ignored, and the current grouping and expansion stay as they are.
			if (state == null)
			{
				return;
			}

			this.dxGridView.Restore(state);
		}

		/// <summary>
		/// Group rows have negative handles starting at -1, so this walks -1, -2, … until the
		/// handle is no longer valid. It returns true at the first collapsed group and false when there are no
		/// groups at all.
		/// </summary>
		internal bool HasCollapsedGroups()
		{
			// Decrementing before the first check means the search starts at -1 and never tests
			// data row handle 0.
			int handle = 0;
			while (true)
			{
				handle--;
				if (!this.GridView.IsValidRowHandle(handle))
				{
					break;
				}

				if (!this.GridView.GetRowExpanded(handle))
				{
					return true;
				}
			}

			return false;
		}

		internal void SetupMode(bool поСпецификациям, bool withДоля)
		{
			// The accessor map and the group summaries are rebuilt on every call, so switching
			// modes leaves no summaries for columns of the previous layout. Example: (true, false)
			// builds the detail columns without plan and share columns, keys rows by
			// СпецификацияId, adds four Sum summaries and shows the expand button. (false, any)
			// builds the flat columns keyed by КодОКПД2ИзПриложения, adds no group summaries and
			// hides the button.
			this.customSummaryAccessors.Clear();
			var builder = поСпецификациям
				? CreateGridWithDetailsColumnBuilder(withДоля)
				: CreateGridWithoutDetailsColumnBuilder(withДоля);

			if (поСпецификациям)
			{
				this.dxGridView.Init(builder, item => item.СпецификацияId);
			}
			else
			{
				this.dxGridView.Init(builder, item => item.КодОКПД2ИзПриложения);
			}

			this.GridView.GroupSummary.Clear();
			this.GridView.Appearance.GroupFooter.FontStyleDelta = System.Drawing.FontStyle.Bold;
			if (поСпецификациям)
			{
				this.AddGroupSummariesWithDetails(withДоля);
			}

			this.expandAllGroupsButton.SetVisible(visible: поСпецификациям);
		}

		private ColumnBuilder<ДоляРосRowModel> CreateGridWithDetailsColumnBuilder(bool withДоля)
		{
			var builder = new ColumnBuilder<ДоляРосRowModel>()
				.String("ОКПД2", x => x.ОКПД2).Width(150)
				.String("Код ОКПД2 из приложения", x => x.КодОКПД2ИзПриложения).Width(150)
				.GroupByDefault()
				.String("Тип объекта закупки", x => x.ТипОбъектаЗакупкиCaption).Width(150)
				.GroupByDefault()
				.String("Способ закупки", x => x.НаименованиеСпособаЗакупки).Width(240).HideByDefault()
				.String("Название товара из приложения", x => x.НаименованиеТовараИзПриложения).Width(300)
				.String("Нацрежим", x => x.НацРежим).Width(180);
			// The plan column exists only with withДоля. Its caption must match the caption passed
			// to AddGroupSummary, or that summary is silently skipped.
			if (withДоля)
			{
				builder.IntFunc("План по ПП 1875", x => x.НормативДоляПоЗакону).Width(150);
			}

			builder
				.SinglelineString("Наименование объекта закупки", x => x.НаименованиеСпецификации).Width(300)
				.DecimalFunc("Запланировано в контракте на сумму", x => x.ЗапланированоВКонтрактеAll, "{0:N2}").Width(200)
				.DecimalFunc("Запланировано в контракте на сумму из РФ и ЕАЭС", x => x.ЗапланированоВКонтрактеРф, "{0:N2}").Width(200)
				.DecimalFunc("Поставлено на сумму в отчетном году", x => x.ПоставленоВКонтрактеAll, "{0:N2}").Width(150)
				.DecimalFunc("Поставлено на сумму из РФ и ЕАЭС в отчетном году", x => x.ПоставленоВКонтрактеРф, "{0:N2}").Width(150);
			// The cells show the in-contract share values. The group footers for these same
			// captions read ПлановаяДоля and ФактическаяДоля through AddCustomGroupSummary.
			if (withДоля)
			{
				builder
					.DecimalFunc("Плановая доля, %", x => x.ПлановаяДоляВКонтракте, "{0:N2}").Width(150)
					.DecimalFunc("Фактическая доля, %", x => x.ФактическаяДоляВКонтракте, "{0:N2}").Width(150).Hint("По стоимостному объему поставленного товара");
			}
			builder
				.String("Номер договора", x => x.НомерДоговора).Width(250)
				.String("Реестровый номер контракта", x => x.РеестровыйНомерКонтракта).Width(250)
				.String("Дата заключения контракта", x => x.ДатаЗаключенияКонтракта).Width(100)
				.String("Страна происхождения", x => x.СтранаПроисхождения).Width(250);

			return builder;
		}

		/// <summary>
		/// The flat layout has no contract, specification or country columns, and SetupMode adds no
		/// group summaries to it.
		/// </summary>
		private ColumnBuilder<ДоляРосRowModel> CreateGridWithoutDetailsColumnBuilder(bool withДоля)
		{
			var builder = new ColumnBuilder<ДоляРосRowModel>()
				.String("Код ОКПД2 из приложения", x => x.КодОКПД2ИзПриложения).Width(100)
				.String("Название товара из приложения", x => x.НаименованиеТовараИзПриложения).Width(300);
			if (withДоля)
			{
				builder.IntFunc("План по ПП 1875", x => x.НормативДоляПоЗакону).Width(150);
			}

			builder
				.DecimalFunc("Запланировано на сумму", x => x.ЗапланированоAll, "{0:N2}").Width(200)
				.DecimalFunc("Запланировано на сумму из РФ и ЕАЭС", x => x.ЗапланированоРф, "{0:N2}").Width(200)
				.DecimalFunc("Поставлено на сумму в отчетном году", x => x.ПоставленоAll, "{0:N2}").Width(150)
				.DecimalFunc("Поставлено на сумму из РФ и ЕАЭС в отчетном году", x => x.ПоставленоРф, "{0:N2}").Width(150);
			if (withДоля)
			{
				builder
					.DecimalFunc("Плановая доля, %", x => x.ПлановаяДоля, "{0:N2}").Width(150)
					.DecimalFunc("Фактическая доля, %", x => x.ФактическаяДоля, "{0:N2}").Width(150);
			}

			return builder;
		}

		public void ExpandGroups()
		{
			// Setting AutoExpandAllGroups before ExpandAllGroups means groups created by later
			// regrouping or data reloads also open expanded.
			this.GridView.OptionsBehavior.AutoExpandAllGroups = true;
			this.GridView.ExpandAllGroups();
		}

		private int? GetFocusedЗакупкаId()
		{
			int handle = this.GridView.FocusedRowHandle;
			// Group rows carry no purchase. A row that is not a ДоляРосRowModel also yields null
			// through the cast.
			if (this.GridView.IsGroupRow(handle))
			{
				return null;
			}

			return (this.GridView.GetRow(handle) as ДоляРосRowModel)?.ЗакупкаId;
		}

		private void OpenКонтракт()
		{
			if (this.GridView.IsGroupRow(this.GridView.FocusedRowHandle))
			{
				return;
			}

			var model = this.GridView.GetFocusedRow() as ДоляРосRowModel;
			// Group rows, non-model rows and rows without a ЗакупкаId raise nothing. The button's
			// visibility is passed along in the event arguments.
			if (model == null || !model.ЗакупкаId.HasValue)
			{
				return;
			}

			var args = new СпецификацияOpenerEventArgs(model.ЗакупкаId.Value, model.СпецификацияId,
				model.PurchaseObjectSid, this.ОткрытьОбъектЗакупкиаButtonVisible);
			this.OpenЗакупкаClicked?.Invoke(this, args);
		}

		private void SetupGridClipboard()
		{
			// Applies shared clipboard settings so that copying takes the focused cell only.
			GridViewTools.SetupGoodClipboardOptions(this.GridView);
			GridViewTools.SetupCopyCellOnly(gridView: this.GridView);
		}

		void SetupGridProperties()
		{
			// AutoPopulateColumns is off, so only the builder's columns appear. Group footers are
			// hidden, and group summaries show in the group row aligned under their columns. The
			// grand footer is shown.
			GridView.OptionsBehavior.AutoPopulateColumns = false;
			GridView.OptionsBehavior.AutoExpandAllGroups = true;
			GridView.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.True;

			GridView.OptionsBehavior.Editable = false;
			GridView.OptionsMenu.EnableColumnMenu = false;

			GridView.OptionsView.ShowIndicator = false;
			GridView.OptionsView.ColumnAutoWidth = false;
			GridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
			GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Default;

			GridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;

			GridView.OptionsSelection.EnableAppearanceFocusedCell = false;

			GridView.OptionsView.ShowFooter = true;
			GridView.OptionsMenu.EnableFooterMenu = false;

			GridView.OptionsView.ShowGroupPanel = false;
		}

		private void AddGroupSummariesWithDetails(bool withДоля)
		{
			this.AddGroupSummary("Запланировано в контракте на сумму", "{0:N2}");
			this.AddGroupSummary("Запланировано в контракте на сумму из РФ и ЕАЭС", "{0:N2}");
			this.AddGroupSummary("Поставлено на сумму в отчетном году", "{0:N2}");
			this.AddGroupSummary("Поставлено на сумму из РФ и ЕАЭС в отчетном году", "{0:N2}");

			if (!withДоля)
			{
				return;
			}

			// Max shows the largest plan value within each group, because a Sum of plan values
			// would not be meaningful.
			this.AddGroupSummary("План по ПП 1875", "{0}", DevExpress.Data.SummaryItemType.Max);
			this.AddCustomGroupSummary("Плановая доля, %", x => x.ПлановаяДоля);
			this.AddCustomGroupSummary("Фактическая доля, %", x => x.ФактическаяДоля);
		}

		private void AddGroupSummary(string caption, string format, SummaryItemType type = SummaryItemType.Sum)
		{
			// Matching is by exact ordinal caption. If no column has the caption, no summary is
			// added.
			GridColumn column = this.FindColumnByCaption(caption);
			if (column == null)
			{
				return;
			}

			var item = new GridGroupSummaryItem();
			item.FieldName = column.FieldName;
			item.SetSummary(type, format);
			item.ShowInGroupColumnFooter = column;
			this.GridView.GroupSummary.Add(item);
		}

		private void AddCustomGroupSummary(string caption, Func<ДоляРосRowModel, decimal?> accessor)
		{
			GridColumn column = this.FindColumnByCaption(caption);
			if (column == null)
			{
				return;
			}

			var item = new GridGroupSummaryItem();
			item.FieldName = column.FieldName;
			item.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			item.DisplayFormat = "{0:N2}";
			item.ShowInGroupColumnFooter = column;
			this.GridView.GroupSummary.Add(item);
			// Registered under the column's FieldName, which replaces any earlier accessor for
			// that field.
			this.customSummaryAccessors[column.FieldName] = accessor;
		}

		private GridColumn FindColumnByCaption(string caption)
		{
			return this.GridView.Columns
				.Cast<GridColumn>()
				.FirstOrDefault(column => string.Equals(column.Caption, caption, StringComparison.Ordinal));
		}

		private void GridViewOnCustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
		{
			var item = e.Item as GridGroupSummaryItem;
			if (item == null || !this.customSummaryAccessors.TryGetValue(item.FieldName, out Func<ДоляРосRowModel, decimal?> accessor))
			{
				return;
			}

			if (e.SummaryProcess == CustomSummaryProcess.Calculate)
			{
				// Each row overwrites TotalValue rather than accumulating, so the group shows the
				// accessor value of the last row the grid passes. Example: rows with ПлановаяДоля
				// 40 then 55 display 55.00. A null accessor result leaves TotalValue null.
				if (e.Row is ДоляРосRowModel model)
				{
					e.TotalValue = accessor(model);
				}
			}
			else if (e.SummaryProcess == CustomSummaryProcess.Finalize)
			{
				// Finalize only marks the total as ready, and the value from the last Calculate
				// step is kept.
				e.TotalValueReady = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal, not during finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-style layout: the grid fills the whole control, and the toolbar strip that
		/// carries the actions is shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dxGridView = new Mirivex.Controls.DXGrid.DXGridView();
			this.SuspendLayout();
			this.dxGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dxGridView.FocusedRowSourceIndex = null;
			this.dxGridView.Location = new System.Drawing.Point(0, 0);
			this.dxGridView.Name = "dxGridView";
			this.dxGridView.Size = new System.Drawing.Size(611, 474);
			this.dxGridView.TabIndex = 0;
			this.dxGridView.TopBarVisible = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dxGridView);
			this.Name = "ДоляРоссийскихТоваровGrid";
			this.Size = new System.Drawing.Size(611, 474);
			this.ResumeLayout(false);
		}
	}
}
