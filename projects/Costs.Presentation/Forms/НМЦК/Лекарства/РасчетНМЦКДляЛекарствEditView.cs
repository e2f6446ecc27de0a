/*
 * Builds the editing form of a medicine price calculation and turns its control events into plain
 * events for the calculation presenter. The constructor first lays out the header table, the
 * bottom button strip and the rows grid, then wraps each editor in a data source that the
 * presenter reads and writes through the properties below. Toolbar items on the grid and buttons
 * in the bottom strip each raise one event with this view as sender and empty arguments. Row
 * operations and precision reformatting are passed on to the rows list presenter, and a change of
 * the number of places raises ТочностьChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Presentation.НсиServices;
using Costs.Tools;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	/// <summary>
	/// Editor of a medicine price calculation: the name, description, date and the number of
	/// decimal places in prices above, the rows grid with its own toolbar below. The view is also
	/// the precision source of the calculation, so nested screens read the places set here.
	/// </summary>
	public class РасчетНМЦКДляЛекарствEditView : EditorView, IРасчетНМЦКДляЛекарствView, IТочностьРасчетаНМЦК
	{
		/// <summary>
		/// Serves as the spin editor's starting value and as the fallback when the entered number
		/// of places is invalid.
		/// </summary>
		private const int ЗнаковПоУмолчанию = 2;

		private readonly TextEdit названиеTextEdit = new TextEdit();
		private readonly MemoEdit описаниеMemoEdit = new MemoEdit();
		private readonly DateEdit датаРасчетаDateEdit = new DateEdit();
		private readonly SpinEdit знаковSpinEdit = new SpinEdit();
		private readonly LabelControl видРасчетаLabel = new LabelControl();
		private readonly EditableDXGridView строкиGrid = new EditableDXGridView();
		private readonly FlowLayoutPanel кнопкиPanel = new FlowLayoutPanel();
		private readonly SimpleButton создатьИзвещениеButton = new SimpleButton { Text = "Создать закупку" };
		private readonly SimpleButton окпд2Button = new SimpleButton { Text = "ОКПД2" };
		private readonly SimpleButton краткийОтчетButton = new SimpleButton { Text = "Краткий отчет" };
		private readonly SimpleButton подробныйОтчетButton = new SimpleButton { Text = "Подробный отчет" };
		private readonly SimpleButton приложениеButton = new SimpleButton { Text = "Приложение с предельными ценами" };
		private readonly BarButtonItem добавитьИзРеестраButton;
		private readonly BarButtonItem добавитьВручнуюButton;
		private readonly BarButtonItem загрузкаИзExcelButton;
		private readonly BarButtonItem изЕисButton;
		private readonly BarButtonItem реестрПредельныхЦенButton;
		private readonly BarButtonItem ценыИзКПButton;
		private readonly BarButtonItem средневзвешеннаяЦенаButton;
		private readonly BarButtonItem добавитьСтолбецButton;
		private readonly BarButtonItem удалитьСтолбецButton;
		/// <summary>
		/// The kind of calculation has no editor of its own; it is kept in this data source and
		/// shown only through the label that its ValueChanged handler rewrites.
		/// </summary>
		private readonly DummyDataSource<ВидРасчетаНмцкДляЛП> видРасчета = new DummyDataSource<ВидРасчетаНмцкДляЛП>();

		/// <summary>
		/// The rows grid's list presenter; the calculation presenter adds and removes the extra
		/// price columns through it.
		/// </summary>
		public readonly НМЦКДляЛекарствRowEditableObjectListPresenter нМЦКДляЛекарствRowEditableObjectListPresenter;

		protected override string EntityName
		{
			get { return "Расчет НМЦК"; }
		}

		public event EventHandler СоздатьИзвещениеButtonClicked;
		public event EventHandler ОКПД2ButtonClicked;
		public event EventHandler ЗагрузкаИзExcelButtonClicked;
		public event EventHandler ИзЕисClicked;
		public event EventHandler ДобавитьСтолбецЦеныClicked;
		public event EventHandler УдалитьПоследнийСтолбецClicked;
		public event EventHandler КраткийОтчетClicked;
		public event EventHandler ПодробныйОтчетClicked;
		public event EventHandler ПриложениеСПредельнымиЦенамиClicked;
		public event EventHandler ДобавитьСтрокуРасчетаClicked;
		public event EventHandler ДобавитьСтрокуРасчетаВручнуюClicked;
		public event EventHandler ДобавитьСредневзвешеннуюЦенуClicked;
		public event EventHandler FocusedRowChanged;
		public event EventHandler РеестрПредельныхОтпускныхЦенClicked;
		public event EventHandler ДобавитьЦеныИзКПClicked;
		public event EventHandler ТочностьChanged;
		public event EventHandler<DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs> GridCellValueChanged;

		public РасчетНМЦКДляЛекарствEditView(
			OkeiService okeiService,
			ЕдиницаИзмеренияДозировкиService единицаИзмеренияДозировкиService,
			КлассификаторPresenter единицаИзмеренияДозировкиPresenter)
		{
			Name = "РасчетНМЦКДляЛекарствEditView";
			Text = "Расчет НМЦК (лекарственные препараты)";
			Width = 1100;
			Height = 700;
			BuildLayout();

			Название = new StringDataSourceEx(названиеTextEdit);
			// Text longer than 16 383 characters makes the description invalid and shows the given
			// message.
			Описание = new StringDataSourceEx(описаниеMemoEdit)
				.ValidateMaxLength(16383, "Длина введённого текста превышает допустимые 16 383 символа.");
			// An empty date falls back to today.
			ДатаРасчета = new DateTimeDataSource(датаРасчетаDateEdit, DateTime.Today);
			ВидРасчета = видРасчета;
			// The repeat-calculation order has no control on the form; it only carries a value
			// between the presenter and the entity.
			ПорядокПовторногоРасчета = new DummyDataSource<int>();
			// The number of places is limited to 0 through 11.
			var знаков = new IntDataSource(знаковSpinEdit, ЗнаковПоУмолчанию) { Min = 0, Max = 11 };
			знаков.Value = ЗнаковПоУмолчанию;
			ЗнаковПослеЗапятойВЦене = знаков;
			// The handler is attached only after the default has been assigned, so setting 2 above
			// does not raise ТочностьChanged.
			ЗнаковПослеЗапятойВЦене.ValueChanged += (s, e) => ТочностьChanged?.Invoke(this, EventArgs.Empty);
			// Повторный gives "Вид расчета: повторный" and any other value gives "первичный";
			// until the first change the label has no text.
			видРасчета.ValueChanged += (s, e) => видРасчетаLabel.Text = "Вид расчета: " + (видРасчета.Value == ВидРасчетаНмцкДляЛП.Повторный ? "повторный" : "первичный");

			// The grid shows the rows through its list presenter; the same presenter is the rows'
			// data source. The dosage unit lookup opens the dosage unit classifier.
			нМЦКДляЛекарствRowEditableObjectListPresenter = new НМЦКДляЛекарствRowEditableObjectListPresenter(
				() => this,
				строкиGrid,
				() => new ЕдиницаИзмеренияLookupDictionary(
					new КлассификаторToLookupDictionaryAdapter<ЕдиницаИзмеренияTreeElementBase>(единицаИзмеренияДозировкиPresenter),
					okeiService),
				единицаИзмеренияДозировкиService);
			// Строки is the list presenter itself, so the rows the calculation presenter reads are
			// the same collection the grid edits.
			Строки = нМЦКДляЛекарствRowEditableObjectListPresenter;

			// Each item is created on the grid's own toolbar, in this order.
			добавитьИзРеестраButton = строкиGrid.CreateBarButton("Добавить из реестра ЛП");
			добавитьВручнуюButton = строкиGrid.CreateBarButton("Добавить вручную");
			загрузкаИзExcelButton = строкиGrid.CreateBarButton("Загрузить из Excel");
			изЕисButton = строкиGrid.CreateBarButton("Поиск цен в ЕИС");
			ценыИзКПButton = строкиGrid.CreateBarButton("Цены из КП");
			реестрПредельныхЦенButton = строкиGrid.CreateBarButton("Реестр предельных отпускных цен");
			средневзвешеннаяЦенаButton = строкиGrid.CreateBarButton("Средневзвешенная цена");
			добавитьСтолбецButton = строкиGrid.CreateBarButton("Добавить столбец цены");
			удалитьСтолбецButton = строкиGrid.CreateBarButton("Удалить последний столбец");

			// The presenter subscribes only to these events and never touches the toolbar items
			// themselves.
			добавитьИзРеестраButton.ItemClick += (s, e) => ДобавитьСтрокуРасчетаClicked?.Invoke(this, EventArgs.Empty);
			добавитьВручнуюButton.ItemClick += (s, e) => ДобавитьСтрокуРасчетаВручнуюClicked?.Invoke(this, EventArgs.Empty);
			загрузкаИзExcelButton.ItemClick += (s, e) => ЗагрузкаИзExcelButtonClicked?.Invoke(this, EventArgs.Empty);
			изЕисButton.ItemClick += (s, e) => ИзЕисClicked?.Invoke(this, EventArgs.Empty);
			ценыИзКПButton.ItemClick += (s, e) => ДобавитьЦеныИзКПClicked?.Invoke(this, EventArgs.Empty);
			реестрПредельныхЦенButton.ItemClick += (s, e) => РеестрПредельныхОтпускныхЦенClicked?.Invoke(this, EventArgs.Empty);
			средневзвешеннаяЦенаButton.ItemClick += (s, e) => ДобавитьСредневзвешеннуюЦенуClicked?.Invoke(this, EventArgs.Empty);
			добавитьСтолбецButton.ItemClick += (s, e) => ДобавитьСтолбецЦеныClicked?.Invoke(this, EventArgs.Empty);
			удалитьСтолбецButton.ItemClick += (s, e) => УдалитьПоследнийСтолбецClicked?.Invoke(this, EventArgs.Empty);

			создатьИзвещениеButton.Click += (s, e) => СоздатьИзвещениеButtonClicked?.Invoke(this, EventArgs.Empty);
			окпд2Button.Click += (s, e) => ОКПД2ButtonClicked?.Invoke(this, EventArgs.Empty);
			краткийОтчетButton.Click += (s, e) => КраткийОтчетClicked?.Invoke(this, EventArgs.Empty);
			подробныйОтчетButton.Click += (s, e) => ПодробныйОтчетClicked?.Invoke(this, EventArgs.Empty);
			приложениеButton.Click += (s, e) => ПриложениеСПредельнымиЦенамиClicked?.Invoke(this, EventArgs.Empty);

			// Focus changes are passed on without the grid's arguments, while cell changes keep
			// them so a handler can see which cell changed and its new value.
			строкиGrid.FocusedRowChanged += (s, e) => FocusedRowChanged?.Invoke(this, EventArgs.Empty);
			строкиGrid.CellValueChanged += (s, e) => GridCellValueChanged?.Invoke(this, e);

			ConfigurationRegistry.Register(строкиGrid);
			IsModal = false;
		}

		private void BuildLayout()
		{
			// Four columns hold caption, editor, caption, editor; the middle editor column and the
			// middle row stretch, so the description memo takes the spare space. The third row
			// holds only the calculation kind label, placed in the second column.
			var шапка = new TableLayoutPanel { Dock = DockStyle.Top, Height = 150, ColumnCount = 4, RowCount = 3 };
			шапка.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
			шапка.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			шапка.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180));
			шапка.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
			шапка.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
			шапка.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
			шапка.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
			AddCell(шапка, "Название", названиеTextEdit, 0, 0);
			AddCell(шапка, "Дата расчета", датаРасчетаDateEdit, 2, 0);
			AddCell(шапка, "Описание", описаниеMemoEdit, 0, 1);
			AddCell(шапка, "Знаков после запятой в цене", знаковSpinEdit, 2, 1);
			шапка.Controls.Add(видРасчетаLabel, 1, 2);

			кнопкиPanel.Dock = DockStyle.Bottom;
			кнопкиPanel.Height = 34;
			кнопкиPanel.Controls.Add(создатьИзвещениеButton);
			кнопкиPanel.Controls.Add(окпд2Button);
			кнопкиPanel.Controls.Add(краткийОтчетButton);
			кнопкиPanel.Controls.Add(подробныйОтчетButton);
			кнопкиPanel.Controls.Add(приложениеButton);
			// Each of the five buttons sizes itself to its caption, so long texts such as the
			// price appendix button are not cut.
			foreach (Control button in кнопкиPanel.Controls)
				button.AutoSize = true;

			строкиGrid.Dock = DockStyle.Fill;
			Controls.Add(строкиGrid);
			Controls.Add(кнопкиPanel);
			Controls.Add(шапка);
			// WinForms docks controls from the back of the z-order forward, so keeping the
			// Fill-docked grid at the front gives it only the space left between the header and
			// the button strip.
			строкиGrid.BringToFront();
		}

		/// <summary>
		/// The caption goes into the given column and the editor into the next one, so callers pass
		/// column 0 or 2 for the four-column header.
		/// </summary>
		private static void AddCell(TableLayoutPanel table, string caption, Control editor, int column, int row)
		{
			editor.Dock = DockStyle.Fill;
			table.Controls.Add(new LabelControl { Text = caption }, column, row);
			table.Controls.Add(editor, column + 1, row);
		}

		/// <summary>
		/// Each data source is assigned once in the constructor and only read afterwards.
		/// </summary>
		public IDataSource<string> Название { get; private set; }
		public IDataSource<string> Описание { get; private set; }
		public IDataSource<ICollection<СтрокаРасчетаНМЦКДляЛекарств>> Строки { get; private set; }
		public IDataSource<DateTime?> ДатаРасчета { get; private set; }
		public IDataSource<ВидРасчетаНмцкДляЛП> ВидРасчета { get; private set; }
		public IDataSource<int> ЗнаковПослеЗапятойВЦене { get; private set; }
		public IDataSource<int> ПорядокПовторногоРасчета { get; private set; }

		/// <summary>
		/// The precision is the number of places currently entered on the form.
		/// </summary>
		int IТочностьРасчетаНМЦК.ЗнаковПослеЗапятойВЦене
		{
			// For example, a spin editor left in an invalid state yields 2 places instead of its
			// entered value.
			get { return ЗнаковПослеЗапятойВЦене.IsValid ? ЗнаковПослеЗапятойВЦене.Value : ЗнаковПоУмолчанию; }
		}

		/// <summary>
		/// Asks whether to save the current calculation; Yes is the default button.
		/// </summary>
		public DialogResult SaveRequest()
		{
			return XtraMessageBox.Show("Сохранить текущий расчет?",
				"Сохранение",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// The "Поиск цен в ЕИС" item is hidden entirely rather than disabled.
		/// </summary>
		public void SetVisibleПоискПоставщиков(bool visible)
		{
			изЕисButton.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
		}

		/// <summary>
		/// Full mode shows the purchase button and OK; otherwise both are hidden.
		/// </summary>
		public void FullMode(bool value)
		{
			создатьИзвещениеButton.Visible = value;
			OKVisible = value;
		}

		/// <summary>
		/// Unlike FullMode, this leaves the OK button as it is.
		/// </summary>
		public void СформироватьИзвещениеVisible(bool visible)
		{
			создатьИзвещениеButton.Visible = visible;
		}

		/// <summary>
		/// Only Enabled is changed; the item stays on the toolbar whatever the argument.
		/// </summary>
		public void SetEnabledДобавитьСредневзвешеннуюЦену(bool visible)
		{
			средневзвешеннаяЦенаButton.Enabled = visible;
		}

		public void SetFocusedRow(int index)
		{
			строкиGrid.SetFocusedRowIndex(index);
		}

		public void CloseEditor()
		{
			строкиGrid.CloseEditor();
		}

		public void RefreshData()
		{
			строкиGrid.RefreshData();
		}

		/// <summary>
		/// The presenter uses this to make "Удалить последний столбец" unusable when there is no
		/// extra price column to remove.
		/// </summary>
		public void SetDeleteColumnEnabled(bool enabled)
		{
			удалитьСтолбецButton.Enabled = enabled;
		}

		public СтрокаРасчетаНМЦКДляЛекарств GetSelectedRow()
		{
			// Selection is read from the list presenter, not directly from the grid.
			return нМЦКДляЛекарствRowEditableObjectListPresenter.GetSelectedRow();
		}

		public void UpdateSelectedRow(Action<СтрокаРасчетаНМЦКДляЛекарств> updater)
		{
			// The updater is run by the list presenter on its selected row, so the grid can show
			// the change.
			нМЦКДляЛекарствRowEditableObjectListPresenter.UpdateSelectedRow(updater);
		}

		/// <summary>
		/// Reformats the calculated price column after the number of places has changed.
		/// </summary>
		public void UpdateТочность()
		{
			// This view is passed as the precision source, so the list presenter reads the number
			// of places through the interface property, including its fallback.
			нМЦКДляЛекарствRowEditableObjectListPresenter.UpdateТочность(this);
		}
	}
}
