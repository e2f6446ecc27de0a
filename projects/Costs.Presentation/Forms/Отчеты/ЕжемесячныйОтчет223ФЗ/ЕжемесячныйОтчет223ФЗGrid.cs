/*
 * A user control that wraps a DXGridView showing rows of section 3 or 4. SetupMode builds the
 * columns and the row key, and Items sets or reads the rows. The toolbar offers refresh,
 * expand-all and open-purchase actions. Refresh is only announced through RefreshClick, so the
 * owner must reload Items. Opening by button or by double click both go through OpenЗакупка, which
 * raises OpenЗакупкаClicked for a focused data row that has a purchase. The open button is enabled
 * only while such a row is focused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Costs.Controls;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Properties;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Отчеты.ЕжемесячныйОтчет223ФЗ
{
	/// <summary>
	/// Grid of section 3 (4) of the monthly 223-ФЗ report: the rows of purchase objects with the
	/// planned and delivered sums, grouped by the classification code from the appendix.
	/// </summary>
	internal class ЕжемесячныйОтчет223ФЗGrid : XtraUserControl
	{
		/// <summary>
		/// These are disposed in Dispose when the control is disposed.
		/// </summary>
		private IContainer components;

		private DXGridView dxGridView;

		private DevExpress.XtraBars.BarButtonItem openОбъектЗакупкиButton;

		public event EventHandler RefreshClick;

		public event ObjectHandler<СпецификацияOpenerEventArgs> OpenЗакупкаClicked;

		/// <summary>
		/// This is set by the first Items assignment and is never cleared.
		/// </summary>
		private bool itemsInitialized;

		public ЕжемесячныйОтчет223ФЗGrid()
		{
			InitializeComponent();

			this.dxGridView.SetCaptionToExportToExcelButton("Выгрузить в Excel");
			this.dxGridView.SetCaptionToColumnsCustimizationShowItemButton("Показать/скрыть столбцы");

			// The grid does not reload itself; it only notifies the owner.
			this.dxGridView.AddAction(caption: "Обновить", action: delegate
			{
				this.RefreshClick.InvokeHandler(this);
			}, glyph: Resources.refresh_16_1);
			this.dxGridView.AddAction(caption: "Раскрыть все группы", action: delegate
			{
				this.ExpandGroups();
			}, glyph: Resources.Group_16x16);
			// The returned button is kept so that its enabled state can follow the focused row.
			this.openОбъектЗакупкиButton = this.dxGridView.AddAction(caption: "Открыть объект закупки", action: delegate
			{
				this.OpenЗакупка();
			}, glyph: Resources.open_16);

			this.GridView.FocusedRowChanged += delegate
			{
				// Group rows yield null from GetFocusedRow, so for them, and for rows without a
				// purchase, the button is disabled.
				this.openОбъектЗакупкиButton.Enabled = this.GetFocusedRow()?.Designator.ЗакупкаId != null;
			};
			// A double click takes the same path as the toolbar button.
			this.GridView.OnDoubleClickRow(OpenЗакупка);

			GridViewTools.SetupGoodClipboardOptions(this.GridView);
			GridViewTools.SetupCopyCellOnly(gridView: this.GridView);

			// Automatic column generation is off, so only the columns from SetupMode appear.
			GridView.OptionsBehavior.AutoPopulateColumns = false;
			GridView.OptionsBehavior.AutoExpandAllGroups = true;
			GridView.OptionsBehavior.Editable = false;
			GridView.OptionsView.ShowIndicator = false;
			GridView.OptionsView.ColumnAutoWidth = false;
			GridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
			GridView.OptionsView.ShowGroupPanel = false;
			GridView.OptionsSelection.EnableAppearanceFocusedCell = false;
		}

		private GridView GridView => dxGridView.GetGridView();

		/// <summary>
		/// Before the first assignment this returns an empty list instead of reading the grid.
		/// </summary>
		internal List<ЕжемесячныйОтчет223ФЗРаздел3Или4Model> Items
		{
			get
			{
				if (!this.itemsInitialized)
				{
					return new List<ЕжемесячныйОтчет223ФЗРаздел3Или4Model>();
				}

				// A new list is returned, so adding or removing entries in it leaves the grid rows
				// unchanged.
				return new List<ЕжемесячныйОтчет223ФЗРаздел3Или4Model>(this.dxGridView.GetItems<ЕжемесячныйОтчет223ФЗРаздел3Или4Model>());
			}
			set
			{
				// A null value shows an empty grid and still marks the items as initialized.
				this.dxGridView.SetItems(value ?? new List<ЕжемесячныйОтчет223ФЗРаздел3Или4Model>());
				this.itemsInitialized = true;
			}
		}

		/// <summary>
		/// Builds the columns; the rows are told apart by purchase, specification and product code.
		/// </summary>
		internal void SetupMode()
		{
			var builder = new ColumnBuilder<ЕжемесячныйОтчет223ФЗРаздел3Или4Model>()
				.String("ОКПД2", x => x.ОКПД2).Width(150)
				.String("Код ОКПД2 из приложения", x => x.КодОКПД2ИзПриложения).Width(150)
				.GroupByDefault()
				.String("Тип объекта закупки", x => x.ТипОбъектаЗакупкиCaption).Width(150)
				.String("Способ закупки", x => x.СпособЗакупки).Width(240)
				.String("Название товара из приложения", x => x.НаименованиеТовараИзПриложения).Width(300)
				.String("Наименование из ПП", x => x.НаименованиеИзПП).Width(300)
				.String("Нацрежим", x => x.НацРежим).Width(180)
				.String("Норматив доли по закону", x => x.НормативДоляПоЗакону).Width(150)
				.SinglelineString("Наименование объекта закупки", x => x.НазваниеСпецификации).Width(300)
				.Decimal("Запланировано в договоре на сумму", x => x.ЗапланированоВКонтрактеAll, "{0:N2}").Width(200)
				.Decimal("Запланировано в договоре на сумму из РФ и ЕАЭС", x => x.ЗапланированоВКонтрактеРф, "{0:N2}").Width(200)
				.Decimal("Поставлено на сумму", x => x.ПоставленоAll, "{0:N2}").Width(150)
				.Decimal("Поставлено на сумму из РФ и ЕАЭС", x => x.ПоставленоРф, "{0:N2}").Width(150)
				.Decimal("Плановая доля, %", x => x.ПлановаяДоля, "{0:N2}").Width(150)
				.Decimal("Фактическая доля, %", x => x.ФактическаяДоля, "{0:N2}").Width(150)
				.String("Номер договора", x => x.НомерДоговора).Width(250)
				.String("Реестровый номер договора", x => x.РеестровыйНомерКонтракта).Width(250)
				.String("Дата заключения договора", x => x.ДатаЗаключенияКонтракта).Width(100)
				.String("Поставщик", x => x.Поставщик).Width(250)
				.String("Страна происхождения", x => x.СтранаПроисхождения).Width(250);

			this.dxGridView.Init(builder, item => item.Designator);
		}

		public void ExpandGroups()
		{
			// The flag is set again so that groups built later also open, and ExpandAllGroups
			// opens the groups already present.
			this.GridView.OptionsBehavior.AutoExpandAllGroups = true;
			this.GridView.ExpandAllGroups();
		}

		private ЕжемесячныйОтчет223ФЗРаздел3Или4Model GetFocusedRow()
		{
			int handle = this.GridView.FocusedRowHandle;
			// Group rows carry no model, so null is returned for them.
			if (this.GridView.IsGroupRow(handle))
			{
				return null;
			}

			// Rows of any other type also come back as null through the as cast.
			return this.GridView.GetRow(handle) as ЕжемесячныйОтчет223ФЗРаздел3Или4Model;
		}

		/// <summary>
		/// Group rows and rows without a purchase raise no event; a row with a specification opens
		/// it, otherwise the purchase.
		/// </summary>
		private void OpenЗакупка()
		{
			var model = GetFocusedRow();
			if (model == null || !model.Designator.ЗакупкаId.HasValue)
			{
				return;
			}

			// A missing specification is passed as 0, and the last argument tells the two cases
			// apart. For example, purchase 15 with specification 7 gives (15, 7, sid, true), while
			// purchase 15 without one gives (15, 0, sid, false).
			var args = new СпецификацияOpenerEventArgs(model.Designator.ЗакупкаId.Value,
				model.Designator.СпецификацияId ?? 0, model.PurchaseObjectSid, model.Designator.СпецификацияId.HasValue);
			// With no subscriber nothing happens.
			this.OpenЗакупкаClicked?.Invoke(this, new ObjectEventArgs<СпецификацияOpenerEventArgs>(args));
		}

		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit dispose, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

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
			this.Name = "ЕжемесячныйОтчет223ФЗGrid";
			this.Size = new System.Drawing.Size(611, 474);
			this.ResumeLayout(false);
		}
	}
}
