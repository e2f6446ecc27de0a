/*
 * Lets the user pick a contract from a modal list filtered by year and customer.
 * КонтрактДляВыбораPresenter creates and initializes the list view, then loads rows from the
 * purchase DTO service. Each row becomes a КонтрактDto, which flattens a few purchase fields. The
 * view raises NeedRefresh when the refresh button is clicked or either filter field changes, and
 * the presenter reloads the list in response. GetResult shows the dialog and returns the chosen
 * contract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Costs.Presentation.Presenters;
using Costs.Presentation.Filters;
using Mirivex.Controls.GenericListView;
using Mirivex.Controls.GroupList;
using Mirivex.Controls;
using Costs.Domain.Закупки;
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.UICommon;
using Costs.Presentation.View.ВводИсполнения.Альтернативный;

namespace Costs.Presentation.View.ВводИсполненияLight
{
	/// <summary>
	/// Flat row type for the contract list; the parameterless constructor leaves every property at
	/// its default.
	/// </summary>
	internal class КонтрактDto
	{
		public int Id { get; set; }
		public string ПоставщикName { get; set; }
		public string ПоставщикИНН { get; set; }
		public DateTime? ДатаКонтракта { get; set; }
		public string НомерКонтракта { get; set; }
		public string РеестровыйНомерКонтракта { get; set; }

		public КонтрактDto()
		{
		}

		/// <summary>
		/// Copies the purchase DTO's Id, supplier title and INN, both contract numbers and the
		/// signing date, field by field.
		/// </summary>
		public КонтрактDto(ЗакупкаDto x) : this()
		{
			Id = x.Id;
			ПоставщикName = x.Поставщики_Title;
			НомерКонтракта = x.Номер_контракта;
			РеестровыйНомерКонтракта = x.Реестровый_номер_контракта;
			ПоставщикИНН = x.Поставщики_Инн;
			ДатаКонтракта = x.Дата_заключения_контракта;
		}

		/// <summary>
		/// Shows the contract number and supplier; a null part becomes empty under C# string
		/// concatenation, so a null number and supplier X give "Номер: , Поставщик: X".
		/// </summary>
		public override string ToString()
		{
			return "Номер: " + НомерКонтракта + ", Поставщик: " + ПоставщикName;
		}
	}

	/// <summary>
	/// Grid dialog of КонтрактDto rows under a top panel that holds the year/customer filter and a
	/// refresh button; the constructor only builds controls, and columns and event wiring are set
	/// up in Init.
	/// </summary>
	internal class КонтрактДляВыбораListView : GenericListView<КонтрактDto>
	{
		private System.ComponentModel.IContainer components;
		private ГодЗаказчикFilterControl годЗаказчикFilterControl;
		private DevExpress.XtraEditors.SimpleButton refreshButton;
		private Panel panel1;
		/// <summary>
		/// Starts with an empty handler, so raising the event works even with no subscribers.
		/// </summary>
		public event EventHandler NeedRefresh = (s, a) => { };

		public КонтрактДляВыбораListView()
		{
			InitializeComponent();
		}

		public void Init(IUIFactory ui, IГодЗаказчикFilter фильтрПоУмолчанию, КонтрактDto контрактДляСравнения)
		{
			годЗаказчикFilterControl.Init(ui);
			// The defaults are copied before the change handlers are attached below, so applying
			// them does not trigger a refresh. The year becomes null when none is chosen.
			if (фильтрПоУмолчанию != null)
			{
				годЗаказчикFilterControl.Заказчик.Value = фильтрПоУмолчанию.Заказчик.Value;
				годЗаказчикFilterControl.SetГод(фильтрПоУмолчанию.Год.IsValueChosen ? (int?) фильтрПоУмолчанию.Год.Value : null);
			}
			// The button and both filter fields all route through OnNeedRefresh, so a single
			// NeedRefresh subscriber handles every reload trigger.
			refreshButton.Click += (s, a) => OnNeedRefresh();

			годЗаказчикFilterControl.Год.ValueChanged += (s, a) => OnNeedRefresh();
			годЗаказчикFilterControl.Заказчик.ValueChanged += (s, a) => OnNeedRefresh();

			SaveGridConfiguration = false;
			Caption = "Выберите контракт из списка";
			ShowCaption = false;
			ViewTitle = "Контракты";
			OkButtonCaption = "Выбрать";

			// контрактДляСравнения may be null here, because the two-argument presenter
			// constructor passes null.
			var builder = new ColumnBuilder<КонтрактDto>()
				.Object("Поставщик", x => x.ПоставщикName).Width(300)
				.String("Номер договора", x => x.НомерКонтракта)
				.Date("Дата заключения", x => x.ДатаКонтракта)
				.Object("Совпадение", x => new Совпадение(контрактДляСравнения, x))
				.SortByDefault(SortOrder.Descending)
				.HideByDefault();

			// Rows are keyed by contract Id.
			Setup(builder, (dto) => dto.Id, false);
		}

		/// <summary>
		/// Returns the embedded filter control itself, so callers read its year and customer as
		/// they are at the moment of reading.
		/// </summary>
		public IГодЗаказчикFilter ActiveFilter { get { return годЗаказчикFilterControl; } }

		private void OnNeedRefresh()
		{
			if (NeedRefresh != null)
				NeedRefresh(this, new EventArgs());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// The panel docks to the top, and the filter and button dock left inside it; the
		/// SetChildIndex calls set z-order, which decides how the docked controls share space.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(КонтрактДляВыбораListView));
			this.годЗаказчикFilterControl = new Costs.Presentation.View.ГодЗаказчикFilterControl();
			this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.bottomLayoutControl)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bottomLayoutControl
			// 
			this.bottomLayoutControl.Location = new System.Drawing.Point(0, 421);
			this.bottomLayoutControl.Size = new System.Drawing.Size(963, 24);
			// 
			// gridView
			// 
			this.gridView.Location = new System.Drawing.Point(0, 81);
			this.gridView.Size = new System.Drawing.Size(963, 340);
			// 
			// labelCaption
			// 
			this.labelCaption.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelCaption.Appearance.Image")));
			this.labelCaption.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCaption.Appearance.Options.UseImage = true;
			this.labelCaption.Appearance.Options.UseImageAlign = true;
			this.labelCaption.Appearance.Options.UseTextOptions = true;
			this.labelCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.labelCaption.Location = new System.Drawing.Point(0, 52);
			this.labelCaption.Size = new System.Drawing.Size(963, 29);
			this.labelCaption.Text = "Выберите контракт из списка";
			// 
			// годЗаказчикFilterControl
			// 
			this.годЗаказчикFilterControl.Dock = System.Windows.Forms.DockStyle.Left;
			this.годЗаказчикFilterControl.Location = new System.Drawing.Point(0, 10);
			this.годЗаказчикFilterControl.MaximumSize = new System.Drawing.Size(99999, 30);
			this.годЗаказчикFilterControl.MinimumSize = new System.Drawing.Size(0, 30);
			this.годЗаказчикFilterControl.Name = "годЗаказчикFilterControl";
			this.годЗаказчикFilterControl.Size = new System.Drawing.Size(557, 30);
			this.годЗаказчикFilterControl.TabIndex = 13;
			// 
			// refreshButton
			// 
			this.refreshButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.refreshButton.Dock = System.Windows.Forms.DockStyle.Left;
			this.refreshButton.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.refresh_16_1;
			this.refreshButton.Location = new System.Drawing.Point(557, 10);
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new System.Drawing.Size(85, 32);
			this.refreshButton.TabIndex = 14;
			this.refreshButton.Text = "Обновить";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.refreshButton);
			this.panel1.Controls.Add(this.годЗаказчикFilterControl);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
			this.panel1.Size = new System.Drawing.Size(963, 52);
			this.panel1.TabIndex = 15;
			// 
			// КонтрактДляВыбораListView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Caption = "Выберите контракт из списка";
			this.ClientSize = new System.Drawing.Size(963, 498);
			this.Controls.Add(this.panel1);
			this.MinimumSize = new System.Drawing.Size(979, 537);
			this.Name = "КонтрактДляВыбораListView";
			this.ShowCaption = true;
			this.Text = "";
			this.ViewTitle = "КонтрактДляВыбораListView";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.bottomLayoutControl, 0);
			this.Controls.SetChildIndex(this.labelCaption, 0);
			this.Controls.SetChildIndex(this.gridView, 0);
			((System.ComponentModel.ISupportInitialize)(this.bottomLayoutControl)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// Each instance owns one list view; both constructors build and fill it, and GetResult then
	/// shows it modally.
	/// </summary>
	internal class КонтрактДляВыбораPresenter
	{
		private КонтрактДляВыбораListView view;
		private readonly Costs.Domain.Interfaces.IЗакупкаDtoService закупкаDtoService;
		private readonly int? выбраннаяЗакупкаId;

		public КонтрактДляВыбораPresenter(IUIFactory ui, IГодЗаказчикFilter фильтрПоУмолчанию, int? выбраннаяЗакупкаId, КонтрактDto контрактДляСравнения, Costs.Domain.Interfaces.IЗакупкаDtoService закупкаDtoService)
		{
			this.закупкаDtoService = закупкаDtoService;
			this.выбраннаяЗакупкаId = выбраннаяЗакупкаId;
			view = new КонтрактДляВыбораListView();
			view.Init(ui, фильтрПоУмолчанию, контрактДляСравнения);
			// The refresh handler is attached after Init. The list is then filled once, so the
			// dialog opens already populated.
			view.NeedRefresh += (s, a) => RefreshList();
			RefreshList();
		}

		public КонтрактДляВыбораPresenter(IUIFactory ui, Costs.Domain.Interfaces.IЗакупкаDtoService закупкаDtoService)
		{
			this.закупкаDtoService = закупкаDtoService;
			view = new КонтрактДляВыбораListView();
			// The view's own filter is passed as the default, so Init copies the filter's current
			// values onto itself.
			view.Init(ui, view.ActiveFilter, null);
			view.NeedRefresh += (s, a) => RefreshList();
			RefreshList();
		}

		public КонтрактDto GetResult()
		{
			// Null means the dialog was cancelled or no row was selected.
			if (view.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return null;
			// Takes the first row of the view's Result, or null when Result is empty.
			return view.Result.FirstOrDefault();
		}

		public void RefreshList()
		{
			// The query and the grid fill both run inside ProgressForm.Wait under the caption
			// "Загрузка данных".
			ProgressForm.Wait(() =>
			{
				// The service filter is rebuilt from the view's filter on every refresh, so it
				// follows the year and customer currently chosen.
				var filter = ЗакупкаEntityFilter.CreateЗакупкаDtoFilterFromView(view.ActiveFilter);
				filter.ПрименятьФильтр = false;

				// The property set names the fields the service is asked to fill; it includes Id
				// because rows are keyed by it.
				var props = new ЗакупкаDtoProperties();
				props.AddProperty(x => x.Id);
				props.AddProperty(x => x.Поставщики_Title);
				props.AddProperty(x => x.Номер_контракта);
				props.AddProperty(x => x.Реестровый_номер_контракта);
				props.AddProperty(x => x.Дата_заключения_контракта);

				// When the filter has no activity year, the year argument becomes 0.
				var closureList = закупкаDtoService.GetDtoAll(filter, props, filter.ГодАктивности.GetValueOrDefault());
				// Only rows that have a contract number or a registry number are listed. Rows with
				// both empty are dropped.
				view.Fill(Maybe.WithEnumerable(closureList.Where(x => !string.IsNullOrEmpty(x.Номер_контракта) || !string.IsNullOrEmpty(x.Реестровый_номер_контракта)))
					.Select(x => new КонтрактDto(x)));
			}, "Загрузка данных", null);
		}
	}

}
