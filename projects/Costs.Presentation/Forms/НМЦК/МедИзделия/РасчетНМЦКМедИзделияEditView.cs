/*
 * Presents a medical-device NMCK calculation editor on top of the layout built in
 * InitializeComponent. The constructor wraps the name, characteristics and date editors, and the
 * row grid, in data sources that the owner of the view reads and writes. Button clicks and grid
 * events come back out as the view's own events. The three price-method radio buttons and
 * СпособРасчетаЦены are kept in step in both directions. Checking a radio button writes the value
 * and calls FireValueChanged, and a ValueChanged handler checks the matching button. Visibility
 * setters switch whole layout items, so the surrounding layout closes up when a row is hidden.
 */
using Costs.Domain.РасчетНМЦК.МедИзделия;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout.Utils;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.Utility;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using System;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
	public partial class РасчетНМЦКМедИзделияEditView : EditorView, IРасчетНМЦКМедИзделияView
	{
		/// <summary>
		/// Raised by the report button click with the view as sender.
		/// </summary>
		public event EventHandler ExoprtToExcelClicked;

		protected override string EntityName
		{
			get { return "Расчет НМЦК"; }
		}

		/// <summary>
		/// Toggles the layout item that holds the label rather than the label itself, so the row
		/// collapses when the label is hidden.
		/// </summary>
		public void SetПредупреждениеПоПп620Visible(bool visible)
		{
			ControlHelper.SetVisible(layoutControlПредупреждениеПоПп620, visible);
		}

		public void SetVisibleПоискПоставщиков(bool visible)
		{
			this.gridView.ПоискЦенИПоставщиковVisible(visible);
		}

		/// <summary>
		/// Maps straight onto the Enabled state of the create-purchase button.
		/// </summary>
		public bool AllowCreateИзвещение {
			get { return createЗакупкаButton.Enabled; }
			set { createЗакупкаButton.Enabled = value; }
		}

		public event EventHandler СоздатьИзвещениеButtonClicked;

		public void СформироватьИзвещениеVisible(Boolean visible)
		{
			ControlHelper.SetVisible(извещениеlayoutControlItem, visible);
		}

		public event EventHandler СоздатьПозициюButtonClicked;
		public void СформироватьПозициюПГVisible(Boolean visible)
		{
			ControlHelper.SetVisible(позицияLayoutControlItem, visible);
		}

		/// <summary>
		/// Switches only the name row, the position button and the OK button. The grid, date and
		/// characteristics rows stay visible. SetСоздатьПозициюПГVisible and
		/// СформироватьПозициюПГVisible drive the same position item, so whichever call comes last
		/// wins.
		/// </summary>
		public void FullMode(bool value)
		{
			var ourLayout = value ? LayoutVisibility.Always : LayoutVisibility.Never;
			названиеLayoutControlItem.Visibility = ourLayout;
			позицияLayoutControlItem.Visibility = ourLayout;
            OKVisible = value;
		}

		public void SetСоздатьПозициюПГVisible(Boolean visible)
		{
			ControlHelper.SetVisible(позицияLayoutControlItem, visible);
		}

		public event EventHandler ЗагрузкаИзExcelButtonClicked;

		public IDataSource<string> Название { get; private set; }

		public IDataSource<НМЦКМедИзделияСпособРасчетаЦены> СпособРасчетаЦены { get; private set; }

		public IDataSource<string> ХарактеристикиОбъектовЗакупки { get; private set; }

		public IDataSource<DateTime?> ДатаРасчета { get; private set; }

		/// <summary>
		/// Returns the same object as СтрокиWrapper, typed as the interface the view contract
		/// needs.
		/// </summary>
		public IDataSource<System.Collections.Generic.ICollection<СтрокаРасчетаНМЦКМедИзделия>> СтрокиРасчета
		{
			get
			{
				return СтрокиWrapper;
			}
		}

		public DataSourceWrapperBad<System.Collections.Generic.ICollection<СтрокаРасчетаНМЦКМедИзделия>, СтрокаРасчетаНМЦКМедИзделияListControl> СтрокиWrapper { get; private set; }

		/// <summary>
		/// The empty delegate lets these events be raised with no subscriber attached.
		/// </summary>
		public event EventHandler ПоискЦенИПоставщиковClicked = delegate { };

		public event EventHandler Постановление620HyperlinkClicked = delegate { };
		
		public event EventHandler<CellValueChangedEventArgs> GridCellValueChanged = delegate { };

		public РасчетНМЦКМедИзделияEditView()
		{
			// Must run first, because every data source below wraps a control that
			// InitializeComponent creates.
			InitializeComponent();

			ConfigurationRegistry.Register((IConfigurable)gridView);

			Название = new StringDataSourceEx(наименованиеMemoEdit);

			this.СпособРасчетаЦены = new DummyDataSource<НМЦКМедИзделияСпособРасчетаЦены>();
			this.СпособРасчетаЦены.ValueSet += СпособРасчетаЦены_ValueSet;

			// Text longer than 16383 characters fails validation with the given message.
			ХарактеристикиОбъектовЗакупки = new StringDataSourceEx(характеристикиMemoEdit)
				.ValidateMaxLength(16383, "Длина введённого текста превышает допустимые 16 383 символа.");

			ДатаРасчета = new DateTimeDataSource(датаРасчетаDateTime, DateTime.Today);

			this.СтрокиWrapper = new DataSourceWrapperBad<System.Collections.Generic.ICollection<СтрокаРасчетаНМЦКМедИзделия>, СтрокаРасчетаНМЦКМедИзделияListControl>(this.gridView);

			gridView.ЗагрузкаИзExcelClicked += загрузкаИзExcelSimpleButton_Click;
			gridView.ПоискЦенИПоставщиковClicked += GridView_ПоискЦенИПоставщиковClicked;

			IsModal = false;

			// CheckedChanged also fires on the button that loses its check, so each handler acts
			// only when its own button becomes checked. It also skips the update when the value
			// already matches. For example, moving from "по средней" to "по минимальной" fires
			// both handlers, and only the minimum handler writes Минимум.
			this.radioButtonPriceAggTypeПоСредневзвешенной.CheckedChanged += (s, e) =>
			{
				if (radioButtonPriceAggTypeПоСредневзвешенной.Checked)
					if (СпособРасчетаЦены.Value != НМЦКМедИзделияСпособРасчетаЦены.Средневзвешенная)
					{
						СпособРасчетаЦены.Value = НМЦКМедИзделияСпособРасчетаЦены.Средневзвешенная;
						СпособРасчетаЦены.FireValueChanged();
					}
			};

			this.radioButtonAggTypeПоМинимальной.CheckedChanged += (s, e) =>
			{
				if (radioButtonAggTypeПоМинимальной.Checked)
					if (СпособРасчетаЦены.Value != НМЦКМедИзделияСпособРасчетаЦены.Минимум)
					{
						СпособРасчетаЦены.Value = НМЦКМедИзделияСпособРасчетаЦены.Минимум;
						СпособРасчетаЦены.FireValueChanged();
					}
			};

			this.radioButtonPriceAggTypeПоСредней.CheckedChanged += (s, e) =>
			{
				if (radioButtonPriceAggTypeПоСредней.Checked)
					if (СпособРасчетаЦены.Value != НМЦКМедИзделияСпособРасчетаЦены.Среднее)
					{
						СпособРасчетаЦены.Value = НМЦКМедИзделияСпособРасчетаЦены.Среднее;
						СпособРасчетаЦены.FireValueChanged();
					}
			};

			// Pushes a value set from outside into the radio buttons. The all-in-one-parent
			// buttons uncheck each other when one is checked. The resulting CheckedChanged then
			// finds the value already equal, so FireValueChanged is not called a second time.
			this.СпособРасчетаЦены.ValueChanged += (s, e) =>
			{
				if (!this.radioButtonAggTypeПоМинимальной.Checked && СпособРасчетаЦены.Value == НМЦКМедИзделияСпособРасчетаЦены.Минимум)
				{
					this.radioButtonAggTypeПоМинимальной.Checked = true;
				}
				else if (!this.radioButtonPriceAggTypeПоСредней.Checked && СпособРасчетаЦены.Value == НМЦКМедИзделияСпособРасчетаЦены.Среднее)
				{
					this.radioButtonPriceAggTypeПоСредней.Checked = true;
				}
                else if (!this.radioButtonPriceAggTypeПоСредневзвешенной.Checked && СпособРасчетаЦены.Value == НМЦКМедИзделияСпособРасчетаЦены.Средневзвешенная)
                {
                    this.radioButtonPriceAggTypeПоСредневзвешенной.Checked = true;
                }
			};
			// Raised when the link inside the HTML text of the warning label is clicked.
			this.lblПредупреждениеПоПп620.HyperlinkClick += (s, a) => {
				Постановление620HyperlinkClicked(this, EventArgs.Empty);
			};

			gridView.CellValueChanged += GridView_CellValueChanged;
		}

		private void СпособРасчетаЦены_ValueSet(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Re-raises grid cell edits with the view as sender, leaving the grid's arguments
		/// unchanged.
		/// </summary>
		private void GridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			this.GridCellValueChanged(this, e);
		}

		private void GridView_ПоискЦенИПоставщиковClicked(object sender, EventArgs e)
		{
			if (ПоискЦенИПоставщиковClicked != null)
				ПоискЦенИПоставщиковClicked(this, new EventArgs());
		}
		/// <summary>
		/// Returns Yes or No from a modal box, with Yes as the default button.
		/// </summary>
		public DialogResult SaveRequest()
		{
			return DevExpress.XtraEditors.XtraMessageBox.Show("Сохранить текущий расчет?",
							"Сохранение",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button1);
		}

		private void createReportButton_Click(object sender, EventArgs e)
		{
			ExoprtToExcelClicked?.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// Passes the button's own sender and arguments through, unlike the report click, which
		/// sends the view.
		/// </summary>
		private void createЗакупкаButton_Click(object sender, EventArgs e)
		{
			if (СоздатьИзвещениеButtonClicked != null)
				СоздатьИзвещениеButtonClicked(sender, e);
		}

		/// <summary>
		/// Subscribed to the grid's Excel-import event in the constructor, so sender is whatever
		/// the grid supplies.
		/// </summary>
		private void загрузкаИзExcelSimpleButton_Click(object sender, EventArgs e)
		{
			if (ЗагрузкаИзExcelButtonClicked != null)
				ЗагрузкаИзExcelButtonClicked(sender, e);
		}

		private void сформироватьПозициюButton_Click(object sender, EventArgs e)
		{
			if (СоздатьПозициюButtonClicked != null)
				СоздатьПозициюButtonClicked(sender, e);
		}
	}
}
