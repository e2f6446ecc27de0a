/*
 * Edits the contract execution period of a purchase in one of three modes: relative day counts
 * from signing and from the start of execution, absolute from the signing date with only an end
 * date, or absolute with a start date and an end date. Each editor is wrapped in an IDataSource
 * that AddBindings ties to a ПланированиеЗакупки property. The presenter created in Init owns the
 * stage list shown in the embedded stage control. While that list is empty, edits to the inputs
 * generate a single stage from them. Mode switches are caught on MouseDown and cancelled with a
 * warning when a payment plan refers to a stage by its code; otherwise the inputs are cleared and
 * the presenter is reset. The constructor runs first, then Init, and only then AddBindings,
 * because the stage binding receives the presenter field that Init assigns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Закупки;
using Mirivex.Presentation.Mapping;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.UICommon;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Mirivex.Controls.Utility;
using System.Text;

namespace Costs.Presentation.Forms.Закупки.Извещения.Этапы
{
	/// <summary>
	/// Страница вкладки «Извещение», отображающая период исполнения контракта на конкретной закупке.
	/// </summary>
	public class ЭтапыИсполненияЗакупкиTabPageControl : XtraUserControl
	{
		/// <summary>
		/// Created in Init and null until then. Holds the stage list, and is also the object bound
		/// as the stage collection.
		/// </summary>
		private ПериодИсполненияPresenter _периодИсполненияPresenter;

		/// <summary>
		/// Получает планы оплаты по закупке
		/// </summary>
		private Func<IEnumerable<ПланОплатыЗакупки>> _getПланыОплатыЗакупки;

		#region Источники данных
		/// <summary>
		/// Чекбокс "Относительный срок"
		/// </summary>
		private IDataSource<bool> ОтносительныйПериодИсполнения;
		/// <summary>
		/// Чекбокс "Абсолютный срок (от даты заключения контракта)"
		/// </summary>
		private IDataSource<bool> АбсолютныйПериодСДатыЗаключения;
		/// <summary>
		/// Абсолютный срок (от даты начала исполнения)
		/// </summary>
		private IDataSource<bool> АбсолютныйПериодСДатыНачалаИсполнения;
		/// <summary>
		/// Необходимо ли определить дату начала исполнения контракта в интервале [ДатаЗаключенияКонтракта; ДатаЗаключенияКонтракта+ДнейСДатыНачалаИсполненияКонтракта]
		/// </summary>
		private IDataSource<bool> НеРанееДатыЗаключенияКонтракта;
		/// <summary>
		/// Срок исполнения контракта из этапа исполнения
		/// </summary>        
		private IDataSource<DateTime?> СрокИсполненияКонтрактаИзЭтапаИсполнения;
		/// <summary>
		/// Дата начала исполнение
		/// </summary>
		private IDataSource<DateTime?> ДатаНачалаИсполненияКонтракта;
		/// <summary>
		/// Дней с даты заключения контракта
		/// </summary>
		private IDataSource<int?> ДнейСДатыЗаключенияКонтракта;
		/// <summary>
		/// Тип дней с даты заключения контракта
		/// </summary>
		private IDataSource<ТипДней?> ТипДнейСДатыЗаключенияКонтракта;
		/// <summary>
		/// Тип дней с даты начала исполнения контракта
		/// </summary>
		private IDataSource<ТипДней?> ТипДнейСДатыНачалаИсполненияКонтракта;
		/// <summary>
		/// Дней с даты начала исполнения контракта
		/// </summary>
		private IDataSource<int?> ДнейСДатыНачалаИсполненияКонтракта;
		#endregion

		#region Контролы
		/// <summary>
		/// Designer container. Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.CheckEdit checkEditНеРанееДатыЗаключенияКонтракта;
		private DevExpress.XtraEditors.CheckEdit checkEditАбсолютныйПериодСДатыНачалаИсполнения;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditТипДнейСНачалаИсполнения;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditТипДнейСДатыЗаключения;
		/// <summary>
		/// The stage view handed to the presenter in Init. The presenter, not this class, fills and
		/// reads it.
		/// </summary>
		private ПериодИсполненияControl периодИсполненияControlВИзвещении;
		private Mirivex.Controls.DateTimeControl dateTimeControlСрокИсполненияКонтрактаВИзвещении;
		private Mirivex.Controls.DateTimeControl dateTimeControlДатаНачалаИсполненияКонтракта;
		private Mirivex.Controls.DecimalTextBox decimalTextBoxДнейСДатыНачалаИсполненияКонтракта;
		private Mirivex.Controls.DecimalTextBox decimalTextBoxДнейСДатыЗаключенияКонтракта;
		private DevExpress.XtraEditors.CheckEdit checkEditОтносительныйПериодИсполнения;
		private DevExpress.XtraEditors.CheckEdit checkEditАбсолютныйПериодСДатыЗаключения;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
		/// <summary>
		/// Shown only while the relative flag is off. UpdateСрокиControlsVisibility always sets it
		/// to the opposite of the relative group.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupАбсолютныеСроки;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem37;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem41;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
		/// <summary>
		/// Holds the two day-count boxes and their day-type combos. It is visible only while the
		/// relative flag is on.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupОтносительныеСроки;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem27;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem42;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
		#endregion


		/// <summary>
		/// Срок исполнения
		/// </summary>
		private IDataSource<ICollection<ЭтапИсполненияЗакупки>> ЭтапыИсполненияВИзвещении
		{
			// The presenter itself is the data source for the stage collection that is bound to
			// ЭтапыИсполненияВИзвещении.
			get
			{
				// Before Init this returns null, so binding through it early passes null to the
				// mapper.
				return _периодИсполненияPresenter;
			}
		}

		/// <summary>
		/// Builds the designer layout, wraps every editor in a data source and subscribes the
		/// handlers. The presenter does not exist yet, so Init must run before the user can trigger
		/// any handler.
		/// </summary>
		public ЭтапыИсполненияЗакупкиTabPageControl()
		{
			InitializeComponent();

			#region Инициализация источников данных
			// Absolute mode counted from signing is the default and matches EditValue = true in
			// the designer.
			АбсолютныйПериодСДатыЗаключения = new CheckEditDataSource(checkEditАбсолютныйПериодСДатыЗаключения, true);
			// The end-date source serves both absolute modes and is the only date that the mode
			// counted from signing uses.
			СрокИсполненияКонтрактаИзЭтапаИсполнения = new DateTimeDataSource(dateTimeControlСрокИсполненияКонтрактаВИзвещении);
			ДатаНачалаИсполненияКонтракта = new DateTimeDataSource(dateTimeControlДатаНачалаИсполненияКонтракта);

			ОтносительныйПериодИсполнения = new CheckEditDataSource(checkEditОтносительныйПериодИсполнения, false);
			АбсолютныйПериодСДатыНачалаИсполнения = new CheckEditDataSource(checkEditАбсолютныйПериодСДатыНачалаИсполнения, false);
			НеРанееДатыЗаключенияКонтракта = new CheckEditDataSource(checkEditНеРанееДатыЗаключенияКонтракта, false);
			СрокИсполненияКонтрактаИзЭтапаИсполнения = new DateTimeDataSource(dateTimeControlСрокИсполненияКонтрактаВИзвещении);
			ДатаНачалаИсполненияКонтракта = new DateTimeDataSource(dateTimeControlДатаНачалаИсполненияКонтракта);

			// These are nullable integer sources, so an empty field gives null and the stage is
			// not built.
			ДнейСДатыЗаключенияКонтракта = new NullIntDataSource(decimalTextBoxДнейСДатыЗаключенияКонтракта, true);
			ТипДнейСДатыЗаключенияКонтракта = new EnumDataSource<ТипДней>(comboBoxEditТипДнейСДатыЗаключения, ТипДней.Календарные, false);
			ТипДнейСДатыНачалаИсполненияКонтракта = new EnumDataSource<ТипДней>(comboBoxEditТипДнейСНачалаИсполнения, ТипДней.Календарные, false);
			ДнейСДатыНачалаИсполненияКонтракта = new NullIntDataSource(decimalTextBoxДнейСДатыНачалаИсполненияКонтракта, true);
			#endregion

			// All three mode sources react to programmatic value sets, for example from the
			// mapper, by refreshing which panel is visible.
			АбсолютныйПериодСДатыЗаключения.ValueSet += OnОтносительныйПериодИсполненияValueSet;
			ОтносительныйПериодИсполнения.ValueSet += OnОтносительныйПериодИсполненияValueSet;
			АбсолютныйПериодСДатыНачалаИсполнения.ValueSet += OnОтносительныйПериодИсполненияValueSet;

			// Mode changes are intercepted on MouseDown, before the checkbox toggles, so that they
			// can be cancelled while stages are used in payment plans.
			checkEditОтносительныйПериодИсполнения.MouseDown += CheckEditОтносительныйПериодИсполнения_MouseDown;
			checkEditАбсолютныйПериодСДатыНачалаИсполнения.MouseDown += CheckEditАбсолютныйПериодСДатыНачалаИсполнения_MouseDown;
			checkEditАбсолютныйПериодСДатыЗаключения.MouseDown += CheckEditАбсолютныйПериодСДатыЗаключения_MouseDown;

			// Both date editors route to the absolute-mode stage builder, and the day inputs route
			// to the relative one.
			dateTimeControlДатаНачалаИсполненияКонтракта.UserValueChanged += dateTimeControlДатаНачалаИсполненияКонтракта_UserValueChanged;
			dateTimeControlСрокИсполненияКонтрактаВИзвещении.UserValueChanged += dateTimeControlСрокИсполненияКонтрактаВИзвещении_UserValueChanged;
			// The day fields rebuild the stage on focus loss instead of on every keystroke.
			decimalTextBoxДнейСДатыЗаключенияКонтракта.Leave += DecimalTextBoxДнейСДатыЗаключенияКонтракта_Leave;
			decimalTextBoxДнейСДатыЗаключенияКонтракта.Leave += DecimalTextBoxДнейСДатыЗаключенияКонтракта_Leave;
			decimalTextBoxДнейСДатыНачалаИсполненияКонтракта.Leave += DecimalTextBoxДнейСДатыЗаключенияКонтракта_Leave;
			// A change of either day-type combo reruns the relative builder, just as leaving a day
			// field does.
			comboBoxEditТипДнейСДатыЗаключения.SelectedValueChanged += ComboBoxEditТипДнейСДатыЗаключения_SelectedValueChanged;
			comboBoxEditТипДнейСНачалаИсполнения.SelectedValueChanged += ComboBoxEditТипДнейСНачалаИсполнения_SelectedValueChanged;
		}

		/// <summary>
		/// Start-of-execution day type changed; delegates to the relative builder.
		/// </summary>
		private void ComboBoxEditТипДнейСНачалаИсполнения_SelectedValueChanged(object sender, EventArgs e)
		{
			View_ВКалендарныхДняхСДатыЗаключенияUserValueChanged();
		}

		/// <summary>
		/// Signing day type changed; delegates to the relative builder.
		/// </summary>
		private void ComboBoxEditТипДнейСДатыЗаключения_SelectedValueChanged(object sender, EventArgs e)
		{
			View_ВКалендарныхДняхСДатыЗаключенияUserValueChanged();
		}

		/// <summary>
		/// Shared Leave handler, subscribed for both day-count boxes, so leaving either one reruns
		/// the relative builder.
		/// </summary>
		private void DecimalTextBoxДнейСДатыЗаключенияКонтракта_Leave(object sender, EventArgs e)
		{
			View_ВКалендарныхДняхСДатыЗаключенияUserValueChanged();
		}

		/// <summary>
		///  Создание биндингов.
		/// </summary>
		/// <param name="mapper">ЮИ маппер.</param>
		internal void AddBindings(UIMapper<Costs.Domain.Закупки.ПланированиеЗакупки> mapper)
		{
			//Период исполнения:
			mapper.Bind(x => x.ОтносительныеСрокиВДняхСДатыЗаключения, ОтносительныйПериодИсполнения);
			// Each of the three mode flags is bound to its own property. After a load, their
			// ValueSet events restore the matching panel.
			mapper.Bind(x => x.АбсолютныеСрокиСДатыЗаключенияКонтракта, АбсолютныйПериодСДатыЗаключения);
			mapper.Bind(x => x.АбсолютныеСрокиСДатыНачалаИсполненияКонтракта, АбсолютныйПериодСДатыНачалаИсполнения);
			mapper.Bind(x => x.НеРанееДатыЗаключенияКонтракта, НеРанееДатыЗаключенияКонтракта);
			mapper.Bind(x => x.СрокИсполненияКонтрактаИзЭтапаИсполнения, СрокИсполненияКонтрактаИзЭтапаИсполнения);
			mapper.Bind(x => x.ДатаНачалаИсполненияКонтракта, ДатаНачалаИсполненияКонтракта);
			mapper.Bind(x => x.ДнейСДатыЗаключенияКонтракта, ДнейСДатыЗаключенияКонтракта);
			mapper.Bind(x => x.ТипДнейСДатыЗаключенияКонтракта, ТипДнейСДатыЗаключенияКонтракта);
			mapper.Bind(x => x.ТипДнейСДатыНачалаИсполненияКонтракта, ТипДнейСДатыНачалаИсполненияКонтракта);
			mapper.Bind(x => x.ДнейСДатыНачалаИсполненияКонтракта, ДнейСДатыНачалаИсполненияКонтракта);
			// Binds the stage collection, which is the presenter itself, so Init must already have
			// run.
			mapper.Bind(x => x.ЭтапыИсполненияВИзвещении, ЭтапыИсполненияВИзвещении);
		}

		/// <summary>
		/// Relative-mode stage builder. The guards run in order and return silently at the first
		/// failure. Example: days from signing 10, days from start of execution empty → returns at
		/// the null check, and no stage is made.
		/// </summary>
		private void View_ВКалендарныхДняхСДатыЗаключенияUserValueChanged()
		{
			// Stages are built from the inputs only while the presenter holds none; once any stage
			// exists, editing the day fields or day types no longer rewrites it, so the user must
			// first clear the stages or switch mode.
			if (_периодИсполненияPresenter.Value.Any())
			{
				return;
			}

			// A box holding text that cannot be parsed makes the source invalid, and the builder
			// stops before reading its value.
			if (!ДнейСДатыЗаключенияКонтракта.IsValid)
			{
				return;
			}

			// An empty day field gives null, and no stage is built from a partial input.
			if (!ДнейСДатыЗаключенияКонтракта.Value.HasValue)
			{
				return;
			}

			// Both day-type selectors must be valid before a stage is built, even though the combo
			// defaults to calendar days.
			if (!ТипДнейСДатыЗаключенияКонтракта.IsValid || !ТипДнейСДатыНачалаИсполненияКонтракта.IsValid)
			{
				return;
			}

			// The same two checks for the second day count, which becomes the stage's
			// EndDateOffset.
			if (!ДнейСДатыНачалаИсполненияКонтракта.IsValid)
			{
				return;
			}

			if (!ДнейСДатыНачалаИсполненияКонтракта.Value.HasValue)
			{
				return;
			}

			//Заполнение этапа
			if (ЭтапыИсполненияВИзвещении.IsValid && !ЭтапыИсполненияВИзвещении.Value.Any())
			{
				// Builds exactly one stage. StartDateOffset takes the days from signing and
				// EndDateOffset the days from start of execution, each with its own day type; for
				// example, 10 and 30 calendar days give offsets 10 and 30.
				ЭтапыИсполненияВИзвещении.Value = new List<ЭтапИсполненияЗакупки>
				{
					new ЭтапИсполненияЗакупки
					{
						// The HasValue checks above make both offsets non-null at this point.
						StartDateOffset = ДнейСДатыЗаключенияКонтракта.Value,
						EndDateOffset = ДнейСДатыНачалаИсполненияКонтракта.Value,
						StartDateOffsetType = ТипДнейСДатыЗаключенияКонтракта.Value,
						EndDateOffsetType = ТипДнейСДатыНачалаИсполненияКонтракта.Value
					}
				};
			}
		}

		#region Управление состоянием контрола
		#region Hnadlers
		/// <summary>
		/// Abs-from-signing radio pressed. Setting Handled on the DevExpress mouse args keeps the
		/// checkbox from changing its state.
		/// </summary>
		private void CheckEditАбсолютныйПериодСДатыЗаключения_MouseDown(object sender, MouseEventArgs e)
		{
			// Clicking the mode that is already selected is swallowed, so the stage list is not
			// reset to defaults for a no-op click. Any click is also swallowed while stages are
			// referenced by payment plans.
			if ((CheckВыбранныеЭтапы() || АбсолютныйПериодСДатыЗаключения.Value))
			{
				((DXMouseEventArgs)e).Handled = true;
				return;
			}

			// With these arguments the end date is enabled, the start date and the "not earlier"
			// flag are disabled, the day boxes are cleared, the start date is nulled and the flag
			// is unchecked.
			SetПериодИсполненияState(true, false);
			// The state is applied first, clearing the day fields and start date, and then the
			// stages are reset. This keeps the stage built from the old mode from surviving the
			// switch.
			_периодИсполненияPresenter.ResetToDefault();
		}

		/// <summary>
		/// Abs-from-start-of-execution radio pressed. It follows the same pattern as the handler
		/// above.
		/// </summary>
		private void CheckEditАбсолютныйПериодСДатыНачалаИсполнения_MouseDown(object sender, MouseEventArgs e)
		{
			// It is blocked when stages are in use or when this radio is already the checked one.
			if (CheckВыбранныеЭтапы() || АбсолютныйПериодСДатыНачалаИсполнения.Value)
			{
				((DXMouseEventArgs)e).Handled = true;
				return;
			}

			// Enables both date editors and the "not earlier" flag and clears the day boxes. The
			// start date keeps whatever value it had.
			SetПериодИсполненияState(false, true);
			_периодИсполненияPresenter.ResetToDefault();
		}

		/// <summary>
		/// The relative checkbox toggles both ways, so a click on it is blocked only when stages
		/// are in use, never merely because it is already checked.
		/// </summary>
		private void CheckEditОтносительныйПериодИсполнения_MouseDown(object sender, MouseEventArgs e)
		{
			if (CheckВыбранныеЭтапы())
			{
				((DXMouseEventArgs)e).Handled = true;
				return;
			}

			// The value read here is the state before the click takes effect, so the panels for
			// the new state are shown: relative is shown when it was unchecked.
			UpdateСрокиControlsVisibility(!ОтносительныйПериодИсполнения.Value);

			// Leaving relative mode re-selects the absolute mode counted from signing, so that one
			// absolute radio is always checked.
			if (ОтносительныйПериодИсполнения.Value)
			{
				// Leaving relative mode: checking this radio also unchecks its partner in the same
				// radio group.
				checkEditАбсолютныйПериодСДатыЗаключения.Checked = true;
				checkEditАбсолютныйПериодСДатыНачалаИсполнения.Checked = false;
			}
			else
			{
				// Entering relative mode: both absolute radios are cleared, so no absolute mode
				// stays selected alongside the relative one.
				checkEditАбсолютныйПериодСДатыЗаключения.Checked = false;
				checkEditАбсолютныйПериодСДатыНачалаИсполнения.Checked = false;
			}

			// Called with the mode counted from signing in both branches, so entering relative
			// mode also clears both day fields and the start date.
			SetПериодИсполненияState(true, false);
			_периодИсполненияPresenter.ResetToDefault();
		}

		/// <summary>
		/// Shared ValueSet handler for all three mode sources. It recomputes visibility from the
		/// relative flag only.
		/// </summary>
		private void OnОтносительныйПериодИсполненияValueSet(object sender, EventArgs e)
		{
			UpdateСрокиControlsVisibilityToОтносительныйПериодИсполнения();
		}
		#endregion

		/// <summary>
		/// Public access to the presenter for the hosting form. It returns null before Init.
		/// </summary>
		public ПериодИсполненияPresenter ПериодИсполненияPresenter
		{
			get
			{
				return _периодИсполненияPresenter;
			}
		}

		/// <summary>
		/// Устанавливает состояние контрола, используя переданные данные.
		/// </summary>
		/// <param name="абсолютныйПериодСДатыЗаключения">Выбран ли абсолютный период с даты заключения контракта.</param>
		/// <param name="абсолютныйПериодСДатыНачалаИсполнения">Выбран ли абсолютный период с даты начала исполнения контракта.</param>
		internal void SetПериодИсполненияState(bool абсолютныйПериодСДатыЗаключения, bool абсолютныйПериодСДатыНачалаИсполнения)
		{
			// The end date is editable in either absolute mode, while the start date and the "not
			// earlier than signing" flag are editable only in the mode counted from the start of
			// execution.
			dateTimeControlСрокИсполненияКонтрактаВИзвещении.Enabled = абсолютныйПериодСДатыЗаключения || абсолютныйПериодСДатыНачалаИсполнения;
			// Examples: (true, false) enables only the end date; (false, true) enables the end
			// date, the start date and the flag; (false, false) disables all three and clears
			// nothing.
			dateTimeControlДатаНачалаИсполненияКонтракта.Enabled = абсолютныйПериодСДатыНачалаИсполнения;
			checkEditНеРанееДатыЗаключенияКонтракта.Enabled = абсолютныйПериодСДатыНачалаИсполнения;

			// Any absolute mode clears the relative day inputs, so stale offsets are not kept next
			// to absolute dates.
			if (абсолютныйПериодСДатыЗаключения || абсолютныйПериодСДатыНачалаИсполнения)
			{
				decimalTextBoxДнейСДатыЗаключенияКонтракта.Clear();
				decimalTextBoxДнейСДатыНачалаИсполненияКонтракта.Clear();
			}

			// Only the mode counted from signing wipes the start date. The other absolute mode
			// keeps it for the user to edit.
			if (абсолютныйПериодСДатыЗаключения)
			{
				// The mode counted from signing has no own start date, so the date and the "not
				// earlier" flag are reset.
				dateTimeControlДатаНачалаИсполненияКонтракта.Value = null;
				checkEditНеРанееДатыЗаключенияКонтракта.Checked = false;
			}
		}

		/// <summary>
		/// Must be called before the control is used. The handlers and CheckВыбранныеЭтапы
		/// dereference the presenter and the payment-plan provider, which are set only here.
		/// </summary>
		internal void Init(Func<bool> кодПоступленияVisibleProvider, Func<IEnumerable<ПланОплатыЗакупки>> getПланыОплатыЗакупки)
		{
			// The provider is stored rather than evaluated here, and CheckВыбранныеЭтапы calls it
			// on every check.
			_getПланыОплатыЗакупки = getПланыОплатыЗакупки;

			// The presenter shares the same mode data sources as this control, so the mode
			// checkboxes and the stage grid stay consistent.
			_периодИсполненияPresenter = new ПериодИсполненияPresenter(периодИсполненияControlВИзвещении,
				() => new DummyDataSource<DateTime>(),
				ОтносительныйПериодИсполнения,
				АбсолютныйПериодСДатыЗаключения,
				АбсолютныйПериодСДатыНачалаИсполнения,
				НеРанееДатыЗаключенияКонтракта,
				false,
				кодПоступленияVisibleProvider);
		}

		/// <summary>
		/// Обновление состояния контролов этапа когда меняется флаг "Относительные сроки".
		/// </summary>
		private void UpdateСрокиControlsVisibility(bool относительныеСрокиVisible)
		{
			// The two panels are shown exclusively: true shows the relative panel and hides the
			// absolute one, false does the reverse.
			layoutControlGroupОтносительныеСроки.SetVisible(относительныеСрокиVisible);
			layoutControlGroupАбсолютныеСроки.SetVisible(!относительныеСрокиVisible);

			// The start date stays editable only in the absolute mode counted from the start of
			// execution, whichever panel is shown.
			dateTimeControlДатаНачалаИсполненияКонтракта.Enabled = checkEditАбсолютныйПериодСДатыНачалаИсполнения.Checked;					
		}

		/// <summary>
		/// Проверяет отсутствие этапов, используемых в планах оплаты.
		/// Если такие этапы отсутствуют, то ничего не происходит.
		/// </summary>
		/// <returns>Возвращает true, если есть этапы, используемые в планах оплаты. В противном случае false.</returns>
		internal bool CheckВыбранныеЭтапы()
		{
			// Example: stages A and B, where only B's code equals some plan's ЭтапCode → one
			// warning line for B, and the method returns true. An empty stage list returns false
			// without showing any message.
			var messageBuilder = new StringBuilder();

			// Collects a message for every stage that is referenced by a payment plan through a
			// matching stage code, then shows them all in one warning.
			foreach (var этап in ПериодИсполненияPresenter.Value)
			{
				// Stages that fail their own validation are skipped, because they have no usable
				// code to match against the plans.
				if (этап == null || !этап.IsValid())
				{
					continue;
				}

				// The stage's code is compared with each plan's ЭтапCode using ==.
				var etapCode = этап.ToCode();

				// The plan provider is queried again for each stage, so it reflects the current
				// plans at the moment of the click.
				if (_getПланыОплатыЗакупки().Any(x => x.ЭтапCode == etapCode))
				{
					messageBuilder.AppendLine($"Для смены способа удалите этап {этап} в плане оплаты.");
				}
			}

			// Returns true only if at least one stage is in use. The warning is shown from here,
			// so callers only cancel the action.
			if (messageBuilder.Length > 0)
			{
				// The warning lists every blocking stage, one per line, in a single modal box.
				XtraMessageBox.Show(messageBuilder.ToString(), "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return true;
			}

			return false;
		}
		#endregion
		/// <summary>
		/// End date changed by the user; runs the absolute builder.
		/// </summary>
		private void dateTimeControlСрокИсполненияКонтрактаВИзвещении_UserValueChanged(object sender, EventArgs e)
		{
			View_КонкретныйПериодИсполненияUserValueChanged();
		}

		/// <summary>
		/// Start date changed by the user; runs the absolute builder.
		/// </summary>
		private void dateTimeControlДатаНачалаИсполненияКонтракта_UserValueChanged(object sender, EventArgs e)
		{
			View_КонкретныйПериодИсполненияUserValueChanged();
		}

		/// <summary>
		/// Absolute-mode stage builder. Example: signing mode with end date D → one stage
		/// {IsFromConclusionDate, EndDate = D}. Start-of-execution mode with start S and end D →
		/// one stage {StartDate = S, EndDate = D}. Any missing date leaves the list empty.
		/// </summary>
		private void View_КонкретныйПериодИсполненияUserValueChanged()
		{
			// As with the relative mode, a stage is generated from the dates only when the
			// presenter holds no stages, so an existing stage list is never overwritten here.
			if (_периодИсполненияPresenter.Value.Any())
			{
				return;
			}
			
			//Период исполнения контракта
			if (АбсолютныйПериодСДатыЗаключения.IsValid && АбсолютныйПериодСДатыЗаключения.Value && СрокИсполненияКонтрактаИзЭтапаИсполнения.IsValid)
			{
				// An empty end date creates nothing, so no stage exists until the user picks a
				// date.
				if (СрокИсполненияКонтрактаИзЭтапаИсполнения.Value.HasValue)
				{
					// For the mode counted from signing only the end date is known, and the stage
					// is marked with IsFromConclusionDate instead of taking a start date.
					_периодИсполненияPresenter.Value = new List<ЭтапИсполненияЗакупки>()
					{
						new ЭтапИсполненияЗакупки
						{
							IsFromConclusionDate = true,
							EndDate = СрокИсполненияКонтрактаИзЭтапаИсполнения.Value
						}
					};
				}
			}

			// The two absolute modes share radio group 20038 in the designer, so at most one of
			// these branches normally fires.
			if (АбсолютныйПериодСДатыНачалаИсполнения.IsValid && АбсолютныйПериодСДатыНачалаИсполнения.Value)
			{
				// The start date must be valid and present before the end date is checked.
				if (ДатаНачалаИсполненияКонтракта.IsValid && ДатаНачалаИсполненияКонтракта.Value.HasValue && СрокИсполненияКонтрактаИзЭтапаИсполнения.IsValid)
				{
					if (СрокИсполненияКонтрактаИзЭтапаИсполнения.Value.HasValue)
					{
						// For the mode counted from the start of execution both dates are
						// required; if either is empty nothing is created and the stage list stays
						// empty.
						_периодИсполненияPresenter.Value = new List<ЭтапИсполненияЗакупки>()
						{
							new ЭтапИсполненияЗакупки
							{
								// Unlike the signing mode, this stage carries an explicit start
								// date and no IsFromConclusionDate flag.
								StartDate = ДатаНачалаИсполненияКонтракта.Value,
								EndDate = СрокИсполненияКонтрактаИзЭтапаИсполнения.Value
							}
						};
					}
				}
			}
		}

		/// <summary>
		///  Обновление состояния контролов этапа когда меняется флаг "Относительные сроки".
		/// </summary>
		internal void UpdateСрокиControlsVisibilityToОтносительныйПериодИсполнения()
		{
			// Reads the current relative flag and applies it. It is used after programmatic value
			// sets, when the checkbox already holds its final state.
			UpdateСрокиControlsVisibility(ОтносительныйПериодИсполнения.Value);
		}

		/// <summary>
		/// Disposes the designer container when it exists, then the base control, which releases
		/// its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer-built layout: an upper group holds the relative checkbox, the relative panel
		/// and the absolute panel, and a lower group holds the stage control. The day boxes,
		/// day-type combos and dates are only placed here, and the constructor wires them to data
		/// sources afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
			this.label1 = new System.Windows.Forms.Label();
			this.checkEditНеРанееДатыЗаключенияКонтракта = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditАбсолютныйПериодСДатыНачалаИсполнения = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEditТипДнейСНачалаИсполнения = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditТипДнейСДатыЗаключения = new DevExpress.XtraEditors.ComboBoxEdit();
			this.периодИсполненияControlВИзвещении = new ПериодИсполненияControl();
			this.dateTimeControlСрокИсполненияКонтрактаВИзвещении = new Mirivex.Controls.DateTimeControl();
			this.dateTimeControlДатаНачалаИсполненияКонтракта = new Mirivex.Controls.DateTimeControl();
			this.decimalTextBoxДнейСДатыНачалаИсполненияКонтракта = new Mirivex.Controls.DecimalTextBox();
			this.decimalTextBoxДнейСДатыЗаключенияКонтракта = new Mirivex.Controls.DecimalTextBox();
			this.checkEditОтносительныйПериодИсполнения = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditАбсолютныйПериодСДатыЗаключения = new DevExpress.XtraEditors.CheckEdit();
			this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroupАбсолютныеСроки = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem37 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem41 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupОтносительныеСроки = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem27 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem42 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
			this.layoutControlRoot.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditНеРанееДатыЗаключенияКонтракта.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditАбсолютныйПериодСДатыНачалаИсполнения.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипДнейСНачалаИсполнения.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипДнейСДатыЗаключения.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditОтносительныйПериодИсполнения.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditАбсолютныйПериодСДатыЗаключения.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupАбсолютныеСроки)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОтносительныеСроки)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlRoot
			// 
			this.layoutControlRoot.Controls.Add(this.label1);
			this.layoutControlRoot.Controls.Add(this.checkEditНеРанееДатыЗаключенияКонтракта);
			this.layoutControlRoot.Controls.Add(this.checkEditАбсолютныйПериодСДатыНачалаИсполнения);
			this.layoutControlRoot.Controls.Add(this.comboBoxEditТипДнейСНачалаИсполнения);
			this.layoutControlRoot.Controls.Add(this.comboBoxEditТипДнейСДатыЗаключения);
			this.layoutControlRoot.Controls.Add(this.периодИсполненияControlВИзвещении);
			this.layoutControlRoot.Controls.Add(this.dateTimeControlСрокИсполненияКонтрактаВИзвещении);
			this.layoutControlRoot.Controls.Add(this.dateTimeControlДатаНачалаИсполненияКонтракта);
			this.layoutControlRoot.Controls.Add(this.decimalTextBoxДнейСДатыНачалаИсполненияКонтракта);
			this.layoutControlRoot.Controls.Add(this.decimalTextBoxДнейСДатыЗаключенияКонтракта);
			this.layoutControlRoot.Controls.Add(this.checkEditОтносительныйПериодИсполнения);
			this.layoutControlRoot.Controls.Add(this.checkEditАбсолютныйПериодСДатыЗаключения);
			this.layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlRoot.Location = new System.Drawing.Point(0, 0);
			this.layoutControlRoot.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.layoutControlRoot.Name = "layoutControlRoot";
			this.layoutControlRoot.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1110, 251, 815, 621);
			this.layoutControlRoot.OptionsView.UseDefaultDragAndDropRendering = false;
			this.layoutControlRoot.Root = this.layoutControlGroup4;
			this.layoutControlRoot.Size = new System.Drawing.Size(1247, 733);
			this.layoutControlRoot.TabIndex = 1;
			this.layoutControlRoot.Text = "layoutControl7";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(283, 199);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(106, 20);
			this.label1.TabIndex = 15;
			// 
			// checkEditНеРанееДатыЗаключенияКонтракта
			// 
			this.checkEditНеРанееДатыЗаключенияКонтракта.Location = new System.Drawing.Point(503, 174);
			this.checkEditНеРанееДатыЗаключенияКонтракта.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.checkEditНеРанееДатыЗаключенияКонтракта.Name = "checkEditНеРанееДатыЗаключенияКонтракта";
			this.checkEditНеРанееДатыЗаключенияКонтракта.Properties.Caption = "не ранее даты заключения контракта";
			this.checkEditНеРанееДатыЗаключенияКонтракта.Size = new System.Drawing.Size(219, 19);
			this.checkEditНеРанееДатыЗаключенияКонтракта.StyleController = this.layoutControlRoot;
			this.checkEditНеРанееДатыЗаключенияКонтракта.TabIndex = 14;
			// 
			// checkEditАбсолютныйПериодСДатыНачалаИсполнения
			// 
			this.checkEditАбсолютныйПериодСДатыНачалаИсполнения.Location = new System.Drawing.Point(36, 174);
			this.checkEditАбсолютныйПериодСДатыНачалаИсполнения.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.checkEditАбсолютныйПериодСДатыНачалаИсполнения.Name = "checkEditАбсолютныйПериодСДатыНачалаИсполнения";
			this.checkEditАбсолютныйПериодСДатыНачалаИсполнения.Properties.Caption = "Дата начала исполнения контракта";
			this.checkEditАбсолютныйПериодСДатыНачалаИсполнения.Properties.RadioGroupIndex = 20038;
			this.checkEditАбсолютныйПериодСДатыНачалаИсполнения.Size = new System.Drawing.Size(353, 19);
			this.checkEditАбсолютныйПериодСДатыНачалаИсполнения.StyleController = this.layoutControlRoot;
			this.checkEditАбсолютныйПериодСДатыНачалаИсполнения.TabIndex = 13;
			this.checkEditАбсолютныйПериодСДатыНачалаИсполнения.TabStop = false;
			// 
			// comboBoxEditТипДнейСНачалаИсполнения
			// 
			this.comboBoxEditТипДнейСНачалаИсполнения.Location = new System.Drawing.Point(390, 101);
			this.comboBoxEditТипДнейСНачалаИсполнения.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.comboBoxEditТипДнейСНачалаИсполнения.Name = "comboBoxEditТипДнейСНачалаИсполнения";
			this.comboBoxEditТипДнейСНачалаИсполнения.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditТипДнейСНачалаИсполнения.Size = new System.Drawing.Size(166, 20);
			this.comboBoxEditТипДнейСНачалаИсполнения.StyleController = this.layoutControlRoot;
			this.comboBoxEditТипДнейСНачалаИсполнения.TabIndex = 12;
			// 
			// comboBoxEditТипДнейСДатыЗаключения
			// 
			this.comboBoxEditТипДнейСДатыЗаключения.Location = new System.Drawing.Point(390, 77);
			this.comboBoxEditТипДнейСДатыЗаключения.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.comboBoxEditТипДнейСДатыЗаключения.Name = "comboBoxEditТипДнейСДатыЗаключения";
			this.comboBoxEditТипДнейСДатыЗаключения.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditТипДнейСДатыЗаключения.Size = new System.Drawing.Size(166, 20);
			this.comboBoxEditТипДнейСДатыЗаключения.StyleController = this.layoutControlRoot;
			this.comboBoxEditТипДнейСДатыЗаключения.TabIndex = 11;
			// 
			// периодИсполненияControlВИзвещении
			// 
			this.периодИсполненияControlВИзвещении.Location = new System.Drawing.Point(24, 277);
			this.периодИсполненияControlВИзвещении.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.периодИсполненияControlВИзвещении.Name = "периодИсполненияControlВИзвещении";
			this.периодИсполненияControlВИзвещении.Size = new System.Drawing.Size(1199, 432);
			this.периодИсполненияControlВИзвещении.TabIndex = 10;
			// 
			// dateTimeControlСрокИсполненияКонтрактаВИзвещении
			// 
			this.dateTimeControlСрокИсполненияКонтрактаВИзвещении.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dateTimeControlСрокИсполненияКонтрактаВИзвещении.Location = new System.Drawing.Point(393, 199);
			this.dateTimeControlСрокИсполненияКонтрактаВИзвещении.Margin = new System.Windows.Forms.Padding(4);
			this.dateTimeControlСрокИсполненияКонтрактаВИзвещении.MinimumSize = new System.Drawing.Size(96, 20);
			this.dateTimeControlСрокИсполненияКонтрактаВИзвещении.MinValue = new System.DateTime(0L);
			this.dateTimeControlСрокИсполненияКонтрактаВИзвещении.Name = "dateTimeControlСрокИсполненияКонтрактаВИзвещении";
			this.dateTimeControlСрокИсполненияКонтрактаВИзвещении.Size = new System.Drawing.Size(106, 20);
			this.dateTimeControlСрокИсполненияКонтрактаВИзвещении.TabIndex = 9;
			this.dateTimeControlСрокИсполненияКонтрактаВИзвещении.Value = null;
			// 
			// dateTimeControlДатаНачалаИсполненияКонтракта
			// 
			this.dateTimeControlДатаНачалаИсполненияКонтракта.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dateTimeControlДатаНачалаИсполненияКонтракта.Location = new System.Drawing.Point(393, 174);
			this.dateTimeControlДатаНачалаИсполненияКонтракта.Margin = new System.Windows.Forms.Padding(4);
			this.dateTimeControlДатаНачалаИсполненияКонтракта.MinimumSize = new System.Drawing.Size(96, 20);
			this.dateTimeControlДатаНачалаИсполненияКонтракта.MinValue = new System.DateTime(0L);
			this.dateTimeControlДатаНачалаИсполненияКонтракта.Name = "dateTimeControlДатаНачалаИсполненияКонтракта";
			this.dateTimeControlДатаНачалаИсполненияКонтракта.Size = new System.Drawing.Size(106, 21);
			this.dateTimeControlДатаНачалаИсполненияКонтракта.TabIndex = 8;
			this.dateTimeControlДатаНачалаИсполненияКонтракта.Value = null;
			// 
			// decimalTextBoxДнейСДатыНачалаИсполненияКонтракта
			// 
			this.decimalTextBoxДнейСДатыНачалаИсполненияКонтракта.GroupSeparatorSymbol = null;
			this.decimalTextBoxДнейСДатыНачалаИсполненияКонтракта.Location = new System.Drawing.Point(260, 101);
			this.decimalTextBoxДнейСДатыНачалаИсполненияКонтракта.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.decimalTextBoxДнейСДатыНачалаИсполненияКонтракта.Name = "decimalTextBoxДнейСДатыНачалаИсполненияКонтракта";
			this.decimalTextBoxДнейСДатыНачалаИсполненияКонтракта.Size = new System.Drawing.Size(116, 20);
			this.decimalTextBoxДнейСДатыНачалаИсполненияКонтракта.TabIndex = 7;
			this.decimalTextBoxДнейСДатыНачалаИсполненияКонтракта.TextBoxType = default(Mirivex.Controls.MirivexTextBox.MirivexTextBoxType);
			this.decimalTextBoxДнейСДатыНачалаИсполненияКонтракта.РазмерДробнойЧасти = 2;
			// 
			// decimalTextBoxДнейСДатыЗаключенияКонтракта
			// 
			this.decimalTextBoxДнейСДатыЗаключенияКонтракта.GroupSeparatorSymbol = null;
			this.decimalTextBoxДнейСДатыЗаключенияКонтракта.Location = new System.Drawing.Point(260, 77);
			this.decimalTextBoxДнейСДатыЗаключенияКонтракта.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.decimalTextBoxДнейСДатыЗаключенияКонтракта.Name = "decimalTextBoxДнейСДатыЗаключенияКонтракта";
			this.decimalTextBoxДнейСДатыЗаключенияКонтракта.Size = new System.Drawing.Size(116, 20);
			this.decimalTextBoxДнейСДатыЗаключенияКонтракта.TabIndex = 6;
			this.decimalTextBoxДнейСДатыЗаключенияКонтракта.TextBoxType = default(Mirivex.Controls.MirivexTextBox.MirivexTextBoxType);
			this.decimalTextBoxДнейСДатыЗаключенияКонтракта.РазмерДробнойЧасти = 2;
			// 
			// checkEditОтносительныйПериодИсполнения
			// 
			this.checkEditОтносительныйПериодИсполнения.Location = new System.Drawing.Point(24, 42);
			this.checkEditОтносительныйПериодИсполнения.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.checkEditОтносительныйПериодИсполнения.Name = "checkEditОтносительныйПериодИсполнения";
			this.checkEditОтносительныйПериодИсполнения.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.checkEditОтносительныйПериодИсполнения.Properties.Appearance.Options.UseFont = true;
			this.checkEditОтносительныйПериодИсполнения.Properties.Caption = "Относительные сроки";
			this.checkEditОтносительныйПериодИсполнения.Size = new System.Drawing.Size(1118, 19);
			this.checkEditОтносительныйПериодИсполнения.StyleController = this.layoutControlRoot;
			this.checkEditОтносительныйПериодИсполнения.TabIndex = 5;
			this.checkEditОтносительныйПериодИсполнения.TabStop = false;
			// 
			// checkEditАбсолютныйПериодСДатыЗаключения
			// 
			this.checkEditАбсолютныйПериодСДатыЗаключения.EditValue = true;
			this.checkEditАбсолютныйПериодСДатыЗаключения.Location = new System.Drawing.Point(36, 149);
			this.checkEditАбсолютныйПериодСДатыЗаключения.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.checkEditАбсолютныйПериодСДатыЗаключения.Name = "checkEditАбсолютныйПериодСДатыЗаключения";
			this.checkEditАбсолютныйПериодСДатыЗаключения.Properties.Caption = "Дата начала исполнения с даты заключения контракта";
			this.checkEditАбсолютныйПериодСДатыЗаключения.Properties.RadioGroupIndex = 20038;
			this.checkEditАбсолютныйПериодСДатыЗаключения.Size = new System.Drawing.Size(353, 19);
			this.checkEditАбсолютныйПериодСДатыЗаключения.StyleController = this.layoutControlRoot;
			this.checkEditАбсолютныйПериодСДатыЗаключения.TabIndex = 4;
			// 
			// layoutControlGroup4
			// 
			this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup4.GroupBordersVisible = false;
			this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroup6,
			this.layoutControlGroup10});
			this.layoutControlGroup4.Name = "Root";
			this.layoutControlGroup4.Size = new System.Drawing.Size(1247, 733);
			this.layoutControlGroup4.TextVisible = false;
			// 
			// layoutControlGroup6
			// 
			this.layoutControlGroup6.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlGroup6.AppearanceGroup.Options.UseFont = true;
			this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroupАбсолютныеСроки,
			this.layoutControlGroupОтносительныеСроки,
			this.layoutControlItem34});
			this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup6.Name = "layoutControlGroup6";
			this.layoutControlGroup6.Size = new System.Drawing.Size(1227, 235);
			this.layoutControlGroup6.Text = "Срок исполнения контракта";
			// 
			// layoutControlGroupАбсолютныеСроки
			// 
			this.layoutControlGroupАбсолютныеСроки.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem33,
			this.emptySpaceItem37,
			this.layoutControlItem46,
			this.layoutControlItem41,
			this.layoutControlItem47,
			this.layoutControlItem42,
			this.emptySpaceItem41,
			this.layoutControlItem48});
			this.layoutControlGroupАбсолютныеСроки.Location = new System.Drawing.Point(0, 95);
			this.layoutControlGroupАбсолютныеСроки.Name = "layoutControlGroupАбсолютныеСроки";
			this.layoutControlGroupАбсолютныеСроки.Size = new System.Drawing.Size(1203, 98);
			this.layoutControlGroupАбсолютныеСроки.Text = "Абсолютные сроки";
			this.layoutControlGroupАбсолютныеСроки.TextVisible = false;
			// 
			// layoutControlItem33
			// 
			this.layoutControlItem33.Control = this.checkEditАбсолютныйПериодСДатыЗаключения;
			this.layoutControlItem33.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem33.MaxSize = new System.Drawing.Size(0, 25);
			this.layoutControlItem33.MinSize = new System.Drawing.Size(357, 25);
			this.layoutControlItem33.Name = "layoutControlItem33";
			this.layoutControlItem33.Size = new System.Drawing.Size(357, 25);
			this.layoutControlItem33.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem33.TextLocation = DevExpress.Utils.Locations.Right;
			this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem33.TextVisible = false;
			// 
			// emptySpaceItem37
			// 
			this.emptySpaceItem37.AllowHotTrack = false;
			this.emptySpaceItem37.Location = new System.Drawing.Point(357, 0);
			this.emptySpaceItem37.Name = "emptySpaceItem37";
			this.emptySpaceItem37.Size = new System.Drawing.Size(822, 25);
			this.emptySpaceItem37.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem46
			// 
			this.layoutControlItem46.Control = this.checkEditАбсолютныйПериодСДатыНачалаИсполнения;
			this.layoutControlItem46.Location = new System.Drawing.Point(0, 25);
			this.layoutControlItem46.MinSize = new System.Drawing.Size(357, 25);
			this.layoutControlItem46.Name = "layoutControlItem46";
			this.layoutControlItem46.Size = new System.Drawing.Size(357, 25);
			this.layoutControlItem46.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem46.TextLocation = DevExpress.Utils.Locations.Right;
			this.layoutControlItem46.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem46.TextVisible = false;
			// 
			// layoutControlItem41
			// 
			this.layoutControlItem41.Control = this.dateTimeControlДатаНачалаИсполненияКонтракта;
			this.layoutControlItem41.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.layoutControlItem41.Location = new System.Drawing.Point(357, 25);
			this.layoutControlItem41.MaxSize = new System.Drawing.Size(110, 0);
			this.layoutControlItem41.MinSize = new System.Drawing.Size(110, 24);
			this.layoutControlItem41.Name = "layoutControlItem41";
			this.layoutControlItem41.Size = new System.Drawing.Size(110, 25);
			this.layoutControlItem41.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem41.Text = "Дата начала исполнения контракта";
			this.layoutControlItem41.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem41.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem41.TextToControlDistance = 0;
			this.layoutControlItem41.TextVisible = false;
			// 
			// layoutControlItem47
			// 
			this.layoutControlItem47.Control = this.checkEditНеРанееДатыЗаключенияКонтракта;
			this.layoutControlItem47.Location = new System.Drawing.Point(467, 25);
			this.layoutControlItem47.MaxSize = new System.Drawing.Size(223, 23);
			this.layoutControlItem47.MinSize = new System.Drawing.Size(223, 23);
			this.layoutControlItem47.Name = "layoutControlItem47";
			this.layoutControlItem47.Size = new System.Drawing.Size(712, 25);
			this.layoutControlItem47.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem47.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem47.TextVisible = false;
			// 
			// layoutControlItem42
			// 
			this.layoutControlItem42.Control = this.dateTimeControlСрокИсполненияКонтрактаВИзвещении;
			this.layoutControlItem42.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.layoutControlItem42.Location = new System.Drawing.Point(357, 50);
			this.layoutControlItem42.MaxSize = new System.Drawing.Size(110, 24);
			this.layoutControlItem42.MinSize = new System.Drawing.Size(110, 24);
			this.layoutControlItem42.Name = "layoutControlItem42";
			this.layoutControlItem42.Size = new System.Drawing.Size(110, 24);
			this.layoutControlItem42.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem42.Text = "Срок исполнения контракта";
			this.layoutControlItem42.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem42.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem42.TextToControlDistance = 0;
			this.layoutControlItem42.TextVisible = false;
			// 
			// emptySpaceItem41
			// 
			this.emptySpaceItem41.AllowHotTrack = false;
			this.emptySpaceItem41.Location = new System.Drawing.Point(467, 50);
			this.emptySpaceItem41.Name = "emptySpaceItem41";
			this.emptySpaceItem41.Size = new System.Drawing.Size(712, 24);
			this.emptySpaceItem41.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem48
			// 
			this.layoutControlItem48.Control = this.label1;
			this.layoutControlItem48.Location = new System.Drawing.Point(0, 50);
			this.layoutControlItem48.MaxSize = new System.Drawing.Size(357, 24);
			this.layoutControlItem48.MinSize = new System.Drawing.Size(357, 24);
			this.layoutControlItem48.Name = "layoutControlItem48";
			this.layoutControlItem48.Size = new System.Drawing.Size(357, 24);
			this.layoutControlItem48.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem48.Spacing = new DevExpress.XtraLayout.Utils.Padding(23, 0, 0, 0);
			this.layoutControlItem48.Text = "Срок исполнения контракта";
			this.layoutControlItem48.TextSize = new System.Drawing.Size(221, 13);
			// 
			// layoutControlGroupОтносительныеСроки
			// 
			this.layoutControlGroupОтносительныеСроки.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem37,
			this.layoutControlItem44,
			this.layoutControlItem40,
			this.layoutControlItem45,
			this.emptySpaceItem27,
			this.emptySpaceItem42});
			this.layoutControlGroupОтносительныеСроки.Location = new System.Drawing.Point(0, 23);
			this.layoutControlGroupОтносительныеСроки.Name = "layoutControlGroupОтносительныеСроки";
			this.layoutControlGroupОтносительныеСроки.Size = new System.Drawing.Size(1203, 72);
			this.layoutControlGroupОтносительныеСроки.Text = "Относительные сроки";
			this.layoutControlGroupОтносительныеСроки.TextVisible = false;
			// 
			// layoutControlItem37
			// 
			this.layoutControlItem37.Control = this.decimalTextBoxДнейСДатыЗаключенияКонтракта;
			this.layoutControlItem37.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem37.MaxSize = new System.Drawing.Size(354, 24);
			this.layoutControlItem37.MinSize = new System.Drawing.Size(354, 24);
			this.layoutControlItem37.Name = "layoutControlItem37";
			this.layoutControlItem37.Size = new System.Drawing.Size(354, 24);
			this.layoutControlItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem37.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 0);
			this.layoutControlItem37.Text = "Дата начала исполнения контракта";
			this.layoutControlItem37.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem37.TextSize = new System.Drawing.Size(221, 13);
			// 
			// layoutControlItem44
			// 
			this.layoutControlItem44.Control = this.comboBoxEditТипДнейСДатыЗаключения;
			this.layoutControlItem44.Location = new System.Drawing.Point(354, 0);
			this.layoutControlItem44.MaxSize = new System.Drawing.Size(394, 24);
			this.layoutControlItem44.MinSize = new System.Drawing.Size(394, 24);
			this.layoutControlItem44.Name = "layoutControlItem44";
			this.layoutControlItem44.Size = new System.Drawing.Size(394, 24);
			this.layoutControlItem44.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem44.Text = "дней с даты заключения контракта";
			this.layoutControlItem44.TextLocation = DevExpress.Utils.Locations.Right;
			this.layoutControlItem44.TextSize = new System.Drawing.Size(221, 13);
			// 
			// layoutControlItem40
			// 
			this.layoutControlItem40.Control = this.decimalTextBoxДнейСДатыНачалаИсполненияКонтракта;
			this.layoutControlItem40.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem40.MaxSize = new System.Drawing.Size(354, 24);
			this.layoutControlItem40.MinSize = new System.Drawing.Size(354, 24);
			this.layoutControlItem40.Name = "layoutControlItem40";
			this.layoutControlItem40.Size = new System.Drawing.Size(354, 24);
			this.layoutControlItem40.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem40.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 0);
			this.layoutControlItem40.Text = "Срок исполнения контракта";
			this.layoutControlItem40.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem40.TextSize = new System.Drawing.Size(221, 13);
			// 
			// layoutControlItem45
			// 
			this.layoutControlItem45.Control = this.comboBoxEditТипДнейСНачалаИсполнения;
			this.layoutControlItem45.Location = new System.Drawing.Point(354, 24);
			this.layoutControlItem45.MaxSize = new System.Drawing.Size(394, 24);
			this.layoutControlItem45.MinSize = new System.Drawing.Size(394, 24);
			this.layoutControlItem45.Name = "layoutControlItem45";
			this.layoutControlItem45.Size = new System.Drawing.Size(394, 24);
			this.layoutControlItem45.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem45.Text = "дней с даты начала исполнения контракта";
			this.layoutControlItem45.TextLocation = DevExpress.Utils.Locations.Right;
			this.layoutControlItem45.TextSize = new System.Drawing.Size(221, 13);
			// 
			// emptySpaceItem27
			// 
			this.emptySpaceItem27.AllowHotTrack = false;
			this.emptySpaceItem27.Location = new System.Drawing.Point(748, 0);
			this.emptySpaceItem27.Name = "emptySpaceItem27";
			this.emptySpaceItem27.Size = new System.Drawing.Size(431, 24);
			this.emptySpaceItem27.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem42
			// 
			this.emptySpaceItem42.AllowHotTrack = false;
			this.emptySpaceItem42.Location = new System.Drawing.Point(748, 24);
			this.emptySpaceItem42.Name = "emptySpaceItem42";
			this.emptySpaceItem42.Size = new System.Drawing.Size(431, 24);
			this.emptySpaceItem42.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem34
			// 
			this.layoutControlItem34.Control = this.checkEditОтносительныйПериодИсполнения;
			this.layoutControlItem34.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem34.MaxSize = new System.Drawing.Size(1122, 23);
			this.layoutControlItem34.MinSize = new System.Drawing.Size(1122, 23);
			this.layoutControlItem34.Name = "layoutControlItem34";
			this.layoutControlItem34.Size = new System.Drawing.Size(1203, 23);
			this.layoutControlItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem34.TextVisible = false;
			// 
			// layoutControlGroup10
			// 
			this.layoutControlGroup10.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlGroup10.AppearanceGroup.Options.UseFont = true;
			this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem43});
			this.layoutControlGroup10.Location = new System.Drawing.Point(0, 235);
			this.layoutControlGroup10.Name = "layoutControlGroup10";
			this.layoutControlGroup10.Size = new System.Drawing.Size(1227, 478);
			this.layoutControlGroup10.Text = "Срок исполнения этапов контракта";
			// 
			// layoutControlItem43
			// 
			this.layoutControlItem43.Control = this.периодИсполненияControlВИзвещении;
			this.layoutControlItem43.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem43.MinSize = new System.Drawing.Size(154, 154);
			this.layoutControlItem43.Name = "layoutControlItem43";
			this.layoutControlItem43.Size = new System.Drawing.Size(1203, 436);
			this.layoutControlItem43.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem43.TextVisible = false;
			// 
			// ЭтапыИсполненияЗакупкиTabPageControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControlRoot);
			this.Name = "ЭтапыИсполненияЗакупкиTabPageControl";
			this.Size = new System.Drawing.Size(1247, 733);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
			this.layoutControlRoot.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditНеРанееДатыЗаключенияКонтракта.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditАбсолютныйПериодСДатыНачалаИсполнения.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипДнейСНачалаИсполнения.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипДнейСДатыЗаключения.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditОтносительныйПериодИсполнения.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditАбсолютныйПериодСДатыЗаключения.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupАбсолютныеСроки)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОтносительныеСроки)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
