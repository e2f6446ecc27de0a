/*
 * A search-and-import panel for purchases from ЕИС. The user picks a customer, a date property
 * with a date range, and one or both laws, then starts a search; the control raises
 * StartSearchClick with the parameters built by GatherSearchFilter. Results come back through the
 * public setters: SetVisualState, SetЗакупки and UpdateStatuses. Those setters store the state,
 * counts and rows in fields, and every visual update runs through RefreshVisual, which recomputes
 * visibility, enabled flags and labels from those fields. The calls must come in order:
 * constructor, then Init (creates the customer lookup controller, the presenter and starts the
 * timer), then Shown. RefreshVisual reaches the lookup controller, so it must not run before Init.
 */
using Costs.ClientApi;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.Domain;
using Costs.Presentation.Presenters;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Extensions;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Mirivex.Clr;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Controls.Utility;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Costs.Presentation.Forms
{
    namespace ИмпортЗакупокИзЕис
    {
        public partial class ЗагрузкаЗакупокИзЕисПоискControl : DevExpress.XtraEditors.XtraUserControl,
            IЗагрузкаЗакупокИзЕисПоискControl
        {
            /// <summary>
            /// The constructor builds the designer layout, the grid columns and the typed filter
            /// items first. It assigns the initial dates and the combo selection before attaching
            /// their EditValueChanged handlers, so that setup does not trigger date clamping or
            /// RefreshVisual. RefreshVisual would read the lookup controller, which does not exist
            /// until Init.
            /// </summary>
            public ЗагрузкаЗакупокИзЕисПоискControl()
            {
                InitializeComponent();
                // Caps the width of the "search conditions" caption item at 700 while keeping the
                // height from the designer.
                layoutControlItem9.MaxSize
                    = new Size(700, layoutControlItem9.MaxSize.Height);
                SetupGrid();
                SetupСвойствоДляФильтра();
                // Replaces the one-line hint from the designer with a two-line text.
                баннерСКнопкой1.HintText =
                    "На основе результата проведения создан контракт." + "\r\n" +
                    "Откройте закупку, и контракт создастся автоматически";
                // The default range runs from the first day of the current year to today, both at
                // midnight.
                DateTime Now = DateTime.Now.Date;
                dateEditДатаС.EditValue = new DateTime(Now.Year, 1, 1);
                dateEditДатаПо.EditValue = Now;
                // Makes both editors reject empty input and bounds them between a fixed minimum
                // and today. The casts in GatherDates and GetFirstDate rely on this.
                SetupDateEdit(dateEditДатаС);
                SetupDateEdit(dateEditДатаПо);
                // These handlers keep the from-date no later than the to-date. They are attached
                // only after the initial values are in place.
                dateEditДатаС.EditValueChanged += DateEditДатаС_EditValueChanged;
                dateEditДатаПо.EditValueChanged += DateEditДатаПо_EditValueChanged;
                comboBoxEditСвойствоДляФильтра.EditValueChanged += ComboBoxEditСвойствоДляФильтра_EditValueChanged;
                // Each assignment fires the matching CheckEdit…_CheckedChanged handler. With both
                // laws ending up checked, the at-least-one-law rule has nothing to correct.
                checkEdit223Фз.Checked = true;
                checkEdit44Фз.Checked = true;
                simpleButtonЗагрузить.Click += ButtonЗагрузить_Click;
                buttonCancelSearch.Click += ButtonCancelSearch_Click;
                buttonНайти.Click += ButtonНайти_Click;
                // Selection changes alter the "selected" count and the enabled state of the
                // Загрузить button, so the whole view is recomputed.
                gridView1.SelectionChanged += (x, y) => RefreshVisual();
                dxLookupControlЗаказчик1.ItemSelected += (x, y) => RefreshVisual();
                // The magnifier button has no logic of its own here; it only raises ЛупаClick.
                simpleButtonЗаказчикЛупа.Click += (x, y) => ЛупаClick.Invoke(this, EventArgs.Empty);
                checkEditИзвещение.CheckedChanged += (x, y) => RefreshVisual();
                checkEditИзвещение.CheckedChanged += (x, y) => RefreshVisual();
                checkEditРезультатПроведения.CheckedChanged += (x, y) => RefreshVisual();
                checkEditКонтракт.CheckedChanged += (x, y) => RefreshVisual();
                // The contracts banner starts hidden. ShowSaveStatus shows it after a save only
                // when the count is above zero.
                ControlHelper.SetVisible(layoutControlItemПораСоздатьКонтракты, false);
                // The banner's button is forwarded as ПоказатьСписокПораСоздатьКонтракты.
                баннерСКнопкой1.ButtonClick += (x, y) => ПоказатьСписокПораСоздатьКонтракты.InvokeHandler(this);
            }

            /// <summary>
            /// TimerTick is raised on every tick of timer1, between Init and ControlClosing, on the
            /// UI thread.
            /// </summary>
            public event EventHandler TimerTick;

            /// <summary>
            /// Closing is raised by ControlClosing after the timer has already been stopped.
            /// </summary>
            public event EventHandler Closing;

            /// <summary>
            /// StartSearchClick carries the result of GatherSearchFilter. Its Params are null when
            /// no customer is selected.
            /// </summary>
            public event EventHandler<ЗакупкаSearchParamsEventArgs> StartSearchClick;

            /// <summary>
            /// НачатьЗагрузкуClick carries the selected rows, the chosen parts and the grid's
            /// filter text. It is built in ButtonЗагрузить_Click.
            /// </summary>
            public event EventHandler<ЗакупкаInfosAndPartsEventArgs> НачатьЗагрузкуClick;

            public event EventHandler CancelSearch;

            public event EventHandler ЛупаClick;

            public event EventHandler ПоказатьСписокПораСоздатьКонтракты;

            /// <summary>
            /// These row colours are read by the grid's RowStyle and CustomDrawCell handlers. They
            /// are Color.Empty until the owner assigns them.
            /// </summary>
            public Color ПриостановленаЗагрузкаBackColor { get; set; }
            public Color WarningBackColor { get; set; }
            public Color ErrorBackColor { get; set; }
            public Color SuccessStatusBackColor { get; set; }
            /// <summary>
            /// Shown selects the customer whose Id equals this value.
            /// </summary>
            public int InitialЗаказчикId { get; internal set; }

            public SearchAndSaveVisualState State => state;
            private ЗаказчикLookupEditDataSource заказчикLookupController;
            /// <summary>
            /// The state starts as Undefined. SetVisualState is the only method here that changes
            /// it.
            /// </summary>
            private SearchAndSaveVisualState state = SearchAndSaveVisualState.Undefined;
            /// <summary>
            /// This is a 0–100 value. ShowProgress writes it to whichever progress bar matches the
            /// current state.
            /// </summary>
            private int progressPercent = 0;
            /// <summary>
            /// The banner text and the banner's visibility both read this count.
            /// </summary>
            private int пораСоздатьКонтрактыCount = 0;
            /// <summary>
            /// When set, a SavingSuccess state shows the red error message instead of the green
            /// success message.
            /// </summary>
            private bool wasSavingErrors = false;
            /// <summary>
            /// This is false only in FoundSome. SetVisualState turns it into the multi-select and
            /// checkbox-selector settings of the grid.
            /// </summary>
            private bool checkColumnReadOnly;
            /// <summary>
            /// While this is true, the law checkbox handlers skip their at-least-one rule. This
            /// lets Set44Checked and Set223Checked apply stored values exactly as given.
            /// </summary>
            private bool notrackCheckedChanged = false;

            /// <summary>
            /// Returns the filter property as an int for storage. SetСвойствоДляФильтра takes the
            /// same int back.
            /// </summary>
            public int GetСвойствоДляФильтра()
            {
                return (int)GetSelectedСвойство();
            }
            /// <summary>
            /// The code must match exactly one item added in SetupСвойствоДляФильтра, or Single
            /// throws.
            /// </summary>
            public void SetСвойствоДляФильтра(int code)
            {
                SetSelectedСвойство((СвойствоДляФильтраEnum)code);
            }
            /// <summary>
            /// Each checked box ORs its flag into the result. For example, checking only Извещение
            /// and Контракт gives Извещение|Контракт, and checking none gives Ничего.
            /// </summary>
            public PurchasePart GetSelectedParts()
            {
                PurchasePart res = PurchasePart.Ничего;
                if (checkEditИзвещение.Checked)
                    res |= PurchasePart.Извещение;
                if (checkEditРезультатПроведения.Checked)
                    res |= PurchasePart.Проведение;
                if (checkEditКонтракт.Checked)
                    res |= PurchasePart.Контракт;
                if (checkEditПоставки.Checked)
                    res |= PurchasePart.Исполнение;

                return res;
            }
            /// <summary>
            /// The int is reinterpreted as PurchasePart flags. Each checkbox assignment fires
            /// CheckedChanged and with it RefreshVisual.
            /// </summary>
            public void SetSelectedParts(int parts)
            {
                SetParts((PurchasePart)parts);
            }
            public bool Get44Checked()
            {
                return checkEdit44Фз.Checked;
            }
            /// <summary>
            /// The flag is raised around the assignment so CheckEdit44Фз_CheckedChanged does not
            /// force either law back on.
            /// </summary>
            public void Set44Checked(bool check)
            {
                notrackCheckedChanged = true;
                checkEdit44Фз.Checked = check;
                notrackCheckedChanged = false;
            }
            public bool Get223Checked()
            {
                return checkEdit223Фз.Checked;
            }
            public void Set223Checked(bool check)
            {
                notrackCheckedChanged = true;
                checkEdit223Фз.Checked = check;
                notrackCheckedChanged = false;
            }
            /// <summary>
            /// The customer lookup and its magnifier button are shown or hidden together.
            /// </summary>
            public void SetЗаказчикVisible(bool visible)
            {
                ControlHelper.SetVisible(layoutControlItemЗаказчик, visible);
                ControlHelper.SetVisible(layoutControlItem3, visible);
            }
            /// <summary>
            /// These three counts feed UpdateКоличества. SetVisualState zeroes all of them for the
            /// states that have no results.
            /// </summary>
            private int закупкиFoundCount = 0;
            private int закупкиSuccessfullySavedCount = 0;
            private int закупкиSelectedToSaveCount = 0;
            /// <summary>
            /// This only stores the count; the label changes on the next RefreshVisual.
            /// </summary>
            public void SetЗакупкиSuccessfullySavedCount(int закупкиSuccessfullySavedCount)
            {
                this.закупкиSuccessfullySavedCount = закупкиSuccessfullySavedCount;
            }
            /// <summary>
            /// This only stores the count. UpdateКоличества compares it with the saved count to
            /// compute the number that failed.
            /// </summary>
            public void SetЗакупкиSelectedToSaveCount(int закупкиSelectedToSaveCount)
            {
                this.закупкиSelectedToSaveCount = закупкиSelectedToSaveCount;
            }

            /// <summary>
            /// Инициировать поиск, как будто был произведен щелчок по кнопке "Найти".
            /// </summary>
            public void TriggerStartSearch()
            {
                // This does not check whether buttonНайти is enabled. Without a selected customer,
                // the event therefore carries null Params.
                SearchClicked();
            }
            /// <summary>
            /// The value is stored and the view is refreshed at once, so the save message can
            /// switch colour and text.
            /// </summary>
            public void SetWasSavingErrors(bool was)
            {
                wasSavingErrors = was;
                RefreshVisual();
            }
            /// <summary>
            /// The state word is written in upper case when enabled and in lower case when
            /// disabled.
            /// </summary>
            public void SetАвтозагрузкаВключена(bool включена)
            {
                labelControlАвтозагрузкаВключена.Text = "Автоматическая загрузка данных "
                    + (включена ? "ВКЛЮЧЕНА" : "выключена");
            }

            // ctrl logic

            private ЗагрузкаЗакупокИзЕисПоискPresenter presenter;
            /// <summary>
            /// Init must run before anything calls RefreshVisual or Shown, because both use
            /// заказчикLookupController. The presenter receives this control as its view.
            /// </summary>
            internal void Init(IUIFactory ui, IView ownerForm)
            {
                заказчикLookupController
                    = ui.CreateЗаказчикLookupController(dxLookupControlЗаказчик1, ownerForm);
                presenter = new ЗагрузкаЗакупокИзЕисПоискPresenter(ui, this);

                // This is the way to easily emulate tap work outside Dispatcher in terms of winforms:
                timer1.Tick += Timer1_Tick;
                // No Interval is set for timer1, so it ticks at the default WinForms timer
                // interval. Each tick becomes a TimerTick event.
                timer1.Enabled = true;
            }
            /// <summary>
            /// The timer is stopped before Closing is raised, so no TimerTick can follow Closing.
            /// </summary>
            internal void ControlClosing()
            {
                timer1.Enabled = false;
                Closing.InvokeHandler(this);
            }
            private void Timer1_Tick(object sender, EventArgs e)
            {
                TimerTick.InvokeHandler(this);
            }

            /// <summary>
            /// Looks up the initial customer among all items the lookup controller holds. If no
            /// item has InitialЗаказчикId, the method returns before presenter.Shown is called.
            /// </summary>
            public void Shown()
            {
                Заказчик initialKA
                    = заказчикLookupController.GetAllItems().FirstOrDefault(x => x.Id == InitialЗаказчикId);
                if (initialKA == null)
                    return;

                заказчикLookupController.Value = initialKA;

                presenter.Shown();
            }

            // visual state logic

            public void SetVisualState(SearchAndSaveVisualState state, int progressPercent)
            {
                // Stores the state and progress, then derives the counts, the grid contents and
                // the selection mode from the state. A later RefreshVisual then applies them to
                // every widget.
                this.state = state;
                this.progressPercent = progressPercent;
                this.пораСоздатьКонтрактыCount = пораСоздатьКонтрактыCount;
                // States with no meaningful results zero all three counts, so stale totals from an
                // earlier search or save are not shown.
                if (state == SearchAndSaveVisualState.FoundNone ||
                    state == SearchAndSaveVisualState.Undefined ||
                    state == SearchAndSaveVisualState.SearchFaulted ||
                    state == SearchAndSaveVisualState.Searching)
                {
                    закупкиFoundCount = 0;
                    закупкиSelectedToSaveCount = 0;
                    закупкиSuccessfullySavedCount = 0;
                }

                // Only Undefined clears the grid. FoundNone and the saving states keep whatever
                // rows are already bound.
                if (state == SearchAndSaveVisualState.Undefined)
                    FillEmpty();

                // For FoundSome, readOnly is false, so multi-select with a checkbox column is on.
                // For Saving or Searching it is true, so single-row selection without checkboxes
                // applies.
                checkColumnReadOnly
                    = !(state == SearchAndSaveVisualState.FoundSome);
                gridView1.OptionsSelection.MultiSelect
                    = !checkColumnReadOnly;

                gridView1.OptionsSelection.MultiSelectMode = !checkColumnReadOnly
                    ? GridMultiSelectMode.CheckBoxRowSelect
                    : GridMultiSelectMode.RowSelect;

                RefreshVisual();
            }


            /// <summary>
            /// The found count is taken from the unsorted input. Fill then binds a sorted copy.
            /// </summary>
            public void SetЗакупки(IList<ЗакупкаInfo> закупки)
            {
                закупкиFoundCount = закупки.Count;
                Fill(закупки);
                RefreshVisual();
            }

            /// <summary>
            /// The item list is reloaded before the value is assigned, so the assignment runs
            /// against the current list.
            /// </summary>
            public void SetЗаказчик(Заказчик заказчик)
            {
                заказчикLookupController.RefreshItemList();
                заказчикLookupController.Value = заказчик;
            }

            public Заказчик GetЗаказчик()
            {
                return заказчикLookupController.Value;
            }

            /// <summary>
            /// Writes the per-row save results into the bound rows, then refreshes the labels and
            /// buttons.
            /// </summary>
            public void UpdateStatuses(IList<ЗакупкиImportSaveResultItem> results)
            {
                UpdateЗакупки(results);
                RefreshVisual();
            }

            public void RefreshControls()
            {
                RefreshVisual();
            }

            /// <summary>
            /// The cast relies on the from-date never being null, which the constructor and
            /// SetupDateEdit ensure.
            /// </summary>
            public Mirivex.Clr.SimpleDate GetFirstDate()
            {
                return new Mirivex.Clr.SimpleDate((DateTime)dateEditДатаС.EditValue);
            }
            public void SetFirstDate(Mirivex.Clr.SimpleDate d)
            {
                dateEditДатаС.EditValue = d.ToDateTime();
            }

            /// <summary>
            /// Runs every update step from the current fields. Any change of state, selection,
            /// customer, filter or parts should end here so that all widgets stay consistent.
            /// </summary>
            private void RefreshVisual()
            {
                ShowProgress();
                SearchConditionsUpdate();
                GridStateUpdate();
                SearchButtonsUpdate();
                UpdateЗагрузитьButton();
                UpdateКоличества();
                UpdateCheckParts();
                ShowSaveStatus();
            }
            /// <summary>
            /// Each assignment fires CheckedChanged. For the first three boxes, that also triggers
            /// RefreshVisual.
            /// </summary>
            private void SetParts(PurchasePart parts)
            {
                checkEditИзвещение.Checked
                    = parts.ВыбраноИзвещение();
                checkEditРезультатПроведения.Checked
                    = parts.ВыбраноПроведение();
                checkEditКонтракт.Checked
                    = parts.ВыбранКонтракт();
                checkEditПоставки.Checked
                    = parts.ВыбраноИсполнение();
            }

            /// <summary>
            /// Matches rows to results by ImportResultGuid. ToDictionary throws if results contain
            /// a duplicate guid.
            /// </summary>
            private void UpdateЗакупки(IList<ЗакупкиImportSaveResultItem> results)
            {
                var resultsByImportResult = results.ToDictionary(x => x.ImportResultGuid);

                var grid = gridControl1;
                grid.BeginUpdate();
                // DataSource is always the BindingList built by Fill, so Fill must have run
                // (through SetЗакупки or the Undefined state) before statuses arrive.
                foreach (ЗакупкаInfo row in (BindingList<ЗакупкаInfo>)grid.DataSource)
                {
                    if (resultsByImportResult.ContainsKey(row.ImportResultGuid))
                    {
                        var saveResult = resultsByImportResult[row.ImportResultGuid];

                        // The checks apply in this order: a suspended load wins, then a parse
                        // failure, then a save failure, then a new record, then an existing one. A
                        // row without ЗакупкаId that saves successfully becomes "Создана" and
                        // stores the new id, so a later update of the same row reports "Нет
                        // изменений" or "Обновлена".
                        if (saveResult.ПриостановленаЗагрузка)
                            row.Статус = "Защищена";
                        else
                        if (saveResult.ParseFailed)
                            row.Статус = "Ошибка";
                        else
                        if (saveResult.Failed)
                            row.Статус = "Ошибка сохранения";
                        else
                        if (!row.ЗакупкаId.HasValue)
                        {
                            row.Статус = "Создана";
                            row.ЗакупкаId = saveResult.ЗакупкаId;
                        }
                        else
                        {
                            row.Статус = saveResult.SameDataSkip
                                ? "Нет изменений"
                                : "Обновлена";
                        }

                        // Parse errors come first and warnings after them, one per line. A
                        // non-empty result makes RowStyle paint the row with WarningBackColor
                        // unless HasErrors is set.
                        row.WarningsAndErrors
                            = string.Join("\n",
                                saveResult.ParseErrors.WithEnumerable()
                                    .Concat(saveResult.ParseWarnings.WithEnumerable()));
                        // A failed save gets a leading prefix in front of any parse messages.
                        if (saveResult.Failed)
                            row.WarningsAndErrors
                                = "Ошибка при сохранении. " + row.WarningsAndErrors;

                        // GridView1_DoubleClick reads these infos to open the detail window.
                        row.NotOkContractPerformance223Infos
                            = saveResult.NotOkContractPerformance223Infos;
                    }
                    else
                    {
                        // Rows with no result in this batch have their status, messages and error
                        // flag cleared.
                        row.Статус = "";
                        row.WarningsAndErrors = "";
                        row.HasErrors = false;
                    }
                }
                grid.EndUpdate();
            }

            /// <summary>
            /// Filtering by publication date or by execution-document date unchecks 223-ФЗ; any
            /// other choice checks it. For example, with 44 off and 223 on, choosing "Дата
            /// публикации" unchecks 223, and CheckEdit223Фз_CheckedChanged then checks 44.
            /// RefreshVisual afterwards disables the 223 box.
            /// </summary>
            private void ComboBoxEditСвойствоДляФильтра_EditValueChanged(object sender, EventArgs e)
            {
                var selected = GetSelectedСвойство();
                checkEdit223Фз.Checked =
                    !(selected == СвойствоДляФильтраEnum.ДатаПубликацииИзвещения ||
                      selected == СвойствоДляФильтраEnum.ДатаДокументаИсполнения);
                RefreshVisual();
            }

            /// <summary>
            /// Keeps the from-date no later than the to-date. For example, if the from-date is the
            /// 10th and the to-date is moved to the 5th, the from-date becomes the 5th. That
            /// assignment fires DateEditДатаС_EditValueChanged, which sees equal dates and stops,
            /// so the two handlers cannot loop.
            /// </summary>
            private void DateEditДатаПо_EditValueChanged(object sender, EventArgs e)
            {
                if (dateEditДатаС.EditValue == null)
                    return;
                if (dateEditДатаПо.EditValue == null)
                    return;

                DateTime дс = (DateTime)dateEditДатаС.EditValue;
                DateTime дп = (DateTime)dateEditДатаПо.EditValue;
                if (дс > дп)
                    dateEditДатаС.EditValue = дп;
            }

            /// <summary>
            /// This mirrors the to-date handler: moving the from-date past the to-date pulls the
            /// to-date forward to the same day.
            /// </summary>
            private void DateEditДатаС_EditValueChanged(object sender, EventArgs e)
            {
                if (dateEditДатаС.EditValue == null)
                    return;
                if (dateEditДатаПо.EditValue == null)
                    return;

                DateTime дс = (DateTime)dateEditДатаС.EditValue;
                DateTime дп = (DateTime)dateEditДатаПо.EditValue;
                if (дс > дп)
                    dateEditДатаПо.EditValue = дс;
            }

            /// <summary>
            /// MaxValue is fixed at construction time to the date of that moment; it does not move
            /// forward while the control stays open.
            /// </summary>
            private void SetupDateEdit(DateEdit dateEdit)
            {
                dateEdit.EnterMoveNextControl = true;
                dateEdit.Properties.AllowNullInput = DefaultBoolean.False;
                dateEdit.Properties.MaxValue = DateTime.Now.Date;
                dateEdit.Properties.MinValue = new DateTime(2014, 1, 1);
            }


            /// <summary>
            /// The part checkboxes can only be changed while found rows are waiting to be selected
            /// for import.
            /// </summary>
            private void UpdateCheckParts()
            {
                bool enable
                    = state == SearchAndSaveVisualState.FoundSome;
                checkEditИзвещение.Enabled = enable;
                checkEditРезультатПроведения.Enabled = enable;
                checkEditКонтракт.Enabled = enable;
                checkEditПоставки.Enabled = enable;
            }
            /// <summary>
            /// Chooses the count text by state. For example, with 10 selected to save and 8 saved
            /// successfully, the label reads "(Загружено: 8, не загрузилось: 2)". With 10 and 10 it
            /// reads only "(Загружено: 10)". Searching and Undefined clear the label.
            /// </summary>
            private void UpdateКоличества()
            {
                if (state == SearchAndSaveVisualState.Saving)
                {
                    labelControlНайденоИВыбраноКоличествоЗакупок.Text
                        = string.Format(
                            "(Выбрано: {0})", закупкиSelectedToSaveCount);
                    return;
                }
                if (state == SearchAndSaveVisualState.SavingFaulted ||
                    state == SearchAndSaveVisualState.SavingSuccess)
                {
                    // здесь условие, что сохранение было начато с выбранными закупками
                    if (закупкиSelectedToSaveCount
                        == закупкиSuccessfullySavedCount)
                        labelControlНайденоИВыбраноКоличествоЗакупок.Text
                            = string.Format(
                                "(Загружено: {0})", закупкиSuccessfullySavedCount);
                    else
                        labelControlНайденоИВыбраноКоличествоЗакупок.Text
                            = string.Format(
                                "(Загружено: {0}, не загрузилось: {1})",
                                закупкиSuccessfullySavedCount,
                                закупкиSelectedToSaveCount - закупкиSuccessfullySavedCount);
                    return;
                }
                if (state == SearchAndSaveVisualState.FoundNone ||
                    state == SearchAndSaveVisualState.FoundSome)
                {
                    labelControlНайденоИВыбраноКоличествоЗакупок.Text
                        = string.Format(
                            "(Всего: {0}, выбрано: {1})", закупкиFoundCount, GetSelectedRowCount());
                    return;
                }
                labelControlНайденоИВыбраноКоличествоЗакупок.Text = "";
            }
            /// <summary>
            /// Counts the selected row handles, which are the rows ticked in the checkbox column.
            /// </summary>
            private int GetSelectedRowCount()
            {
                return gridView1.GetSelectedRows().Length;
            }

            /// <summary>
            /// GatherSearchFilter returns null only when no customer is selected, so a valid search
            /// just needs a customer.
            /// </summary>
            private bool SearchConditionsIsValid()
            {
                return GatherSearchFilter() != null;
            }
            private bool ЗакупкиSelected()
            {
                return gridView1.GetSelectedRows().Length > 0;
            }

            /// <summary>
            /// The conditions stay editable except while searching or saving. The filter property
            /// is passed along because it also decides whether the 223 box is enabled.
            /// </summary>
            private void SearchConditionsUpdate()
            {
                EnableSearchConditions(
                    StateAllowsSearch(state),
                    GetSelectedСвойство());
            }
            private bool StateAllowsSearch(SearchAndSaveVisualState state)
            {
                return state != SearchAndSaveVisualState.Searching &&
                    state != SearchAndSaveVisualState.Saving;
            }
            /// <summary>
            /// Besides the common enabled flag, 223-ФЗ is disabled for the publication-date and
            /// execution-document-date filters. This matches the unchecking done in the combo
            /// handler.
            /// </summary>
            private void EnableSearchConditions(
                bool en,
                СвойствоДляФильтраEnum? свойствоДляФильтра)
            {
                dxLookupControlЗаказчик1.Enabled = en;
                dateEditДатаС.Enabled = en;
                dateEditДатаПо.Enabled = en;
                checkEdit223Фз.Enabled = en
                    && !(свойствоДляФильтра == СвойствоДляФильтраEnum.ДатаПубликацииИзвещения
                    || свойствоДляФильтра == СвойствоДляФильтраEnum.ДатаДокументаИсполнения);
                checkEdit44Фз.Enabled = en;
                labelControlSearchParams.Enabled = en;
                simpleButtonЗаказчикЛупа.Enabled = en;
                comboBoxEditСвойствоДляФильтра.Enabled = en;
            }

            /// <summary>
            /// Only one progress bar and its label are shown at a time: the search pair while
            /// Searching, the save pair while Saving, and neither otherwise. The bar range is fixed
            /// at 0–100 with percent text, matching progressPercent.
            /// </summary>
            private void ShowProgress()
            {
                if (state == SearchAndSaveVisualState.Searching)
                {
                    ControlHelper.SetVisible(
                        layoutControlItemProgressBarSearch, true);
                    ControlHelper.SetVisible(
                        layoutControlItemSearchProgressLabel, true);

                    ControlHelper.SetVisible(
                        layoutControlItemProgressBarSave, false);
                    ControlHelper.SetVisible(
                        layoutControlItemForЗагрузкаProgressLabel, false);

                    progressBarSearch.Position = progressPercent;
                    progressBarSearch.Properties.Maximum = 100;
                    progressBarSearch.Properties.Minimum = 0;
                    progressBarSearch.Properties.PercentView = true;
                }
                else
                if (state == SearchAndSaveVisualState.Saving)
                {
                    ControlHelper.SetVisible(
                        layoutControlItemProgressBarSearch, false);
                    ControlHelper.SetVisible(
                        layoutControlItemSearchProgressLabel, false);

                    ControlHelper.SetVisible(
                        layoutControlItemProgressBarSave, true);
                    ControlHelper.SetVisible(
                        layoutControlItemForЗагрузкаProgressLabel, true);

                    progressBarSave.Position = progressPercent;
                    progressBarSave.Properties.Maximum = 100;
                    progressBarSave.Properties.Minimum = 0;
                    progressBarSave.Properties.PercentView = true;
                }
                else
                {
                    ControlHelper.SetVisible(
                        layoutControlItemProgressBarSearch, false);
                    ControlHelper.SetVisible(
                        layoutControlItemProgressBarSave, false);
                    ControlHelper.SetVisible(
                        layoutControlItemForЗагрузкаProgressLabel, false);
                    ControlHelper.SetVisible(
                        layoutControlItemSearchProgressLabel, false);
                }
            }

            /// <summary>
            /// Найти needs a state that allows searching and a selected customer. While Searching
            /// it is hidden and the cancel button takes its place.
            /// </summary>
            private void SearchButtonsUpdate()
            {
                buttonНайти.Enabled = StateAllowsSearch(state) && SearchConditionsIsValid();

                ControlHelper.SetVisible(
                    layoutControlItemSearchButton,
                    state != SearchAndSaveVisualState.Searching);
                ControlHelper.SetVisible(
                    layoutControlItemCancelSearch,
                    state == SearchAndSaveVisualState.Searching);
            }
            /// <summary>
            /// The grid is usable only when there are found rows or finished save results to look
            /// at.
            /// </summary>
            private void GridStateUpdate()
            {
                if (state == SearchAndSaveVisualState.FoundSome ||
                    state == SearchAndSaveVisualState.SavingFaulted ||
                    state == SearchAndSaveVisualState.SavingSuccess)
                    gridControl1.Enabled = true;
                else
                    gridControl1.Enabled = false;
            }

            /// <summary>
            /// The result message is shown only after a save finishes. The contracts banner
            /// additionally needs a count above zero. The placeholder text and colour in the last
            /// branch are never visible, because the label's layout item is hidden in that case.
            /// </summary>
            private void ShowSaveStatus()
            {
                bool show;
                string resultText;
                Color color;
                if (state == SearchAndSaveVisualState.SavingSuccess)
                {
                    show = true;
                    if (wasSavingErrors)
                    {
                        resultText = "При загрузке закупок произошли ошибки";
                        color = Color.Red;
                    }
                    else
                    {
                        resultText = "Закупки загружены в базу данных";
                        color = Color.Green;
                    }
                }
                else
                if (state == SearchAndSaveVisualState.SavingFaulted)
                {
                    show = true;
                    resultText = "При сохранении в базу возникли ошибки";
                    color = Color.Red;
                }
                else
                {
                    show = false;
                    color = Color.Gold;
                    resultText = "?";
                }

                ControlHelper.SetVisible(
                    layoutControlItemForSaveResultLabel, show);

                // The banner text is updated on every refresh, even while the banner is hidden.
                баннерСКнопкой1.LabelText = $"Созданы новые контракты ({пораСоздатьКонтрактыCount})";
                ControlHelper.SetVisible(layoutControlItemПораСоздатьКонтракты, show && пораСоздатьКонтрактыCount > 0);

                labelControlSaveResult.Text = resultText;
                labelControlSaveResult.ForeColor = color;
            }

            // Обертка нужна, т.к. "нельзя привести BindingSource к IBindingList".

            private void Fill(IList<ЗакупкаInfo> закупки)
            {
                // дополнительно упорядочиваем, т.к. не выяснено, какой именно
                // порядок записей в БД берет ЕИС, и как именно SQLite упорядочивает
                // в нашем вызове, который выбирает последние закупки
                var закупкиLocal = new BindingList<ЗакупкаInfo>(
                    (from закупка in закупки
                     orderby закупка.ДатаПубликации descending,
                             закупка.ДатаЗаключенияКонтракта descending,
                             закупка.РеестровыйНомерЗакупки,
                             закупка.РеестровыйНомерКонтракта
                     select закупка).ToList());

                // Binding a new list replaces all rows, and the previous selection is lost with
                // them.
                gridControl1.DataSource = закупкиLocal;
            }

            /// <summary>
            /// Replaces the plain strings from the designer with typed items whose ToString returns
            /// the caption. GetSelectedСвойство and SetSelectedСвойство depend on this item type.
            /// </summary>
            private void SetupСвойствоДляФильтра()
            {
                RepositoryItemComboBox ri = (RepositoryItemComboBox)comboBoxEditСвойствоДляФильтра.Properties;
                ri.Items.BeginUpdate();
                ri.Items.Clear();
                ri.Items.Add(new СвойствоДляФильтраItem()
                {
                    Capture = "Дата заключения контракта",
                    Code = СвойствоДляФильтраEnum.ДатаЗаключенияКонтракта
                });
                ri.Items.Add(new СвойствоДляФильтраItem()
                {
                    Capture = "Дата публикации",
                    Code = СвойствоДляФильтраEnum.ДатаПубликацииИзвещения
                });
                ri.Items.Add(new СвойствоДляФильтраItem()
                {
                    Capture = "Дата оплаты/поставки",
                    Code = СвойствоДляФильтраEnum.ДатаДокументаИсполнения
                });
                ri.Items.Add(new СвойствоДляФильтраItem()
                {
                    Capture = "Любая активность в период",
                    Code = СвойствоДляФильтраEnum.ДатаЛюбойАктивности
                });
                // Index 0 makes "Дата заключения контракта" the default. It is set before the
                // constructor attaches the EditValueChanged handler, so no refresh runs here.
                comboBoxEditСвойствоДляФильтра.SelectedIndex = 0;
                ri.Items.EndUpdate();
            }
            /// <summary>
            /// An empty BindingList keeps DataSource the right type for UpdateЗакупки while showing
            /// no rows.
            /// </summary>
            private void FillEmpty()
            {
                Fill(new List<ЗакупкаInfo>());
            }
            /// <summary>
            /// Defines the columns from ЗакупкаInfo and hooks the grid's selection, colouring and
            /// double-click behaviour. The view is not editable at all, so rows can only be
            /// selected, through the checkbox column.
            /// </summary>
            private void SetupGrid()
            {
                gridView1.With<ЗакупкаInfo>(settings =>
                {
                    settings.Columns.Add(x => x.Статус, x => { x.Width = 50; x.Name = "Статус"; });
                    settings.Columns.Add(x => x.НачальнаяЦенаЗакупки, x => { x.Width = 50; x.Caption = "Начальная цена закупки"; x.DisplayFormat.FormatType = FormatType.Numeric; x.DisplayFormat.FormatString = "N2"; });
                    settings.Columns.Add(x => x.ДатаПубликации, x => { x.Width = 50; x.Caption = "Дата публикации"; });
                    settings.Columns.Add(x => x.ДатаЗаключенияКонтракта, x => { x.Width = 50; x.Caption = "Дата заключения контракта"; });
                    settings.Columns.Add(x => x.НазваниеЗакупки, x => { x.Width = 150; x.Caption = "Название закупки"; });
                    settings.Columns.Add(x => x.ЗакупкаId, x => { x.Width = 50; x.Caption = "Идентификатор закупки в БД"; x.DisplayFormat.FormatType = FormatType.Numeric; x.DisplayFormat.FormatString = "d"; });
                    settings.Columns.Add(x => x.Икз, x => { x.Width = 100; x.Caption = "ИКЗ"; });
                    settings.Columns.Add(x => x.НачальнаяЦенаЗакупкиБд, x => { x.Width = 50; x.Caption = "Начальная цена закупки в БД"; x.DisplayFormat.FormatType = FormatType.Numeric; x.DisplayFormat.FormatString = "N2"; });
                    settings.Columns.Add(x => x.СпособЗакупки, x => { x.Width = 100; x.Caption = "Способ закупки"; });
                    settings.Columns.Add(x => x.РеестровыйНомерЗакупки, x => { x.Width = 80; x.Caption = "Реестровый номер закупки"; });
                    settings.Columns.Add(x => x.РеестровыйНомерКонтракта, x => { x.Width = 80; x.Caption = "Реестровый номер контракта"; });
                    settings.Columns.Add(x => x.Закон, x => { x.Width = 25; });
                    settings.Columns.Add(x => x.ПриостановленаЗагрузка, x => { x.Width = 35; x.Caption = "Не загружать"; });
                    settings.Columns.Add(x => x.WarningsAndErrors, x => { x.Width = 200; x.Caption = "Ошибки и предупреждения"; });
                });
                // Only the column named "Статус" keeps its AllowEdit setting; the view-wide
                // Editable = false below still applies.
                foreach (GridColumn gc in gridView1.Columns)
                {
                    if (gc.Name != "Статус")
                        gc.OptionsColumn.AllowEdit = false;
                }
                gridView1.OptionsBehavior.AutoPopulateColumns = false;
                gridView1.OptionsBehavior.Editable = false;
                gridView1.OptionsView.ShowGroupPanel = false;
                gridView1.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
                gridView1.OptionsSelection.MultiSelect = true;
                gridView1.OptionsSelection.CheckBoxSelectorColumnWidth = 30;

                gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
                gridView1.OptionsMenu.EnableColumnMenu = false;
                // Row colour precedence is error, then warning text, then suspended load. For
                // example, a suspended row that also has warnings is painted with
                // WarningBackColor.
                gridView1.RowStyle += (sender, e) =>
                {
                    if (e.RowHandle < 0)
                        return;

                    var gv = sender as GridView;
                    var item = gv.GetRow(e.RowHandle) as ЗакупкаInfo;
                    if (item == null)
                        return;

                    if (item.HasErrors)
                        e.Appearance.BackColor = ErrorBackColor;
                    else
                    if (!string.IsNullOrEmpty(item.WarningsAndErrors))
                        e.Appearance.BackColor = WarningBackColor;
                    else
                    if (item.ПриостановленаЗагрузка)
                        e.Appearance.BackColor = ПриостановленаЗагрузкаBackColor;
                };
                // Only the "Статус" column is coloured, using the presenter's colour for the
                // status text. The presenter exists only after Init.
                gridView1.RowCellStyle += (sender, e) =>
                {
                    if (e.Column.Name != "Статус")
                        return;

                    string value = (string)e.CellValue;
                    Color? color = presenter.GetСтатусCellBackColor(value);
                    if (color != null)
                        e.Appearance.BackColor = (Color)color;
                };

                gridView1.OptionsView.ShowIndicator = false;
                gridView1.SelectionChanged += GridView1_SelectionChanged;
                // For a selected row whose load is suspended, the suspended colour replaces the
                // selection highlight.
                gridView1.CustomDrawCell += (sender, e) =>
                {
                    if (e.RowHandle < 0)
                        return;

                    var gv = sender as GridView;
                    bool selected = gv.IsRowSelected(e.RowHandle);
                    if (!selected)
                        return;

                    var item = gv.GetRow(e.RowHandle) as ЗакупкаInfo;
                    if (item == null)
                        return;

                    if (item.ПриостановленаЗагрузка)
                        e.Appearance.BackColor = ПриостановленаЗагрузкаBackColor;
                };
                // Double-clicks open the contract-performance details, but only on the errors
                // column.
                gridView1.DoubleClick += GridView1_DoubleClick;
            }

            private void GridView1_RowCellClick(object sender, RowCellClickEventArgs e)
            {
                if (e.Column.Caption != "Ошибки и предупреждения")
                    return;
            }

            /// <summary>
            /// Converts the click position to a grid hit. It acts only on a data cell in the
            /// "Ошибки и предупреждения" column of a row with at least one
            /// NotOkContractPerformance223Infos entry, which it shows in a new non-modal window.
            /// </summary>
            private void GridView1_DoubleClick(object sender, EventArgs e)
            {
                var me = e as DXMouseEventArgs;
                var view = sender as GridView;
                var hi = view.CalcHitInfo(me.Location);
                if (!hi.InRow && !hi.InRowCell)
                    return;

                if (hi.Column?.Caption != "Ошибки и предупреждения")
                    return;

                var закупкаInfo = gridView1.GetRow(hi.RowHandle) as ЗакупкаInfo;
                if (!(закупкаInfo?.NotOkContractPerformance223Infos?.Any() ?? false))
                    return;

                var frm = new NotOkContractPerformance223InfoView();
                frm.AddInfo(закупкаInfo.NotOkContractPerformance223Infos);
                frm.Show();
            }

            /// <summary>
            /// When a row is added to the selection and the focused row has ПриостановленаЗагрузка
            /// set, the row named in e.ControllerRow is unselected again. This works together with
            /// the CustomDrawCell colouring.
            /// </summary>
            private static void GridView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
            {
                var grid = sender as GridView;
                bool IsПриостановленаЗагрузка(int rowHandle)
                {
                    return (bool)grid.GetRowCellValue(rowHandle, "ПриостановленаЗагрузка");
                }

                if (e.Action == CollectionChangeAction.Add
                    && IsПриостановленаЗагрузка(grid.FocusedRowHandle))
                    grid.UnselectRow(e.ControllerRow);
            }

            /// <summary>
            /// Загрузить is enabled only while found rows are shown and at least one of them is
            /// selected.
            /// </summary>
            private void UpdateЗагрузитьButton()
            {
                simpleButtonЗагрузить.Enabled
                    = state == SearchAndSaveVisualState.FoundSome
                    && ЗакупкиSelected();
            }

            /// <summary>
            /// Cancelling is only forwarded; the state changes when SetVisualState is called.
            /// </summary>
            private void ButtonCancelSearch_Click(object sender, EventArgs e)
            {
                CancelSearch.InvokeHandler(this);
            }
            private void ButtonНайти_Click(object sender, EventArgs e)
            {
                SearchClicked();
            }
            /// <summary>
            /// Shared by the Найти button and TriggerStartSearch; Params is null when no customer
            /// is chosen.
            /// </summary>
            private void SearchClicked()
            {
                StartSearchClick?.Invoke(this, new ЗакупкаSearchParamsEventArgs() { Params = GatherSearchFilter() });
            }

            /// <summary>
            /// Builds the search parameters from the customer, exactly one date property and the
            /// checked laws. For example, a customer with Id 42, the "Дата публикации" filter and
            /// only 44-ФЗ checked give ЗаказчикId = 42, ДатаПубликацииИзвещения set to the date
            /// range, and Законы containing only ФЗ_44. It returns null when no customer is
            /// selected.
            /// </summary>
            private ЗакупкаSearchParams GatherSearchFilter()
            {
                if (заказчикLookupController.Value == null)
                    return null;

                ЗакупкаSearchParams param = new ЗакупкаSearchParams()
                {
                    ЗаказчикId = заказчикLookupController.Value.Id
                };
                switch (GetSelectedСвойство())
                {
                    case СвойствоДляФильтраEnum.ДатаЗаключенияКонтракта:
                        param.ДатаЗаключенияКонтракта = GatherDates();
                        break;
                    case СвойствоДляФильтраEnum.ДатаПубликацииИзвещения:
                        param.ДатаПубликацииИзвещения = GatherDates();
                        break;
                    case СвойствоДляФильтраEnum.ДатаДокументаИсполнения:
                        param.ДатаДокументаИсполнения = GatherDates();
                        break;
                    case СвойствоДляФильтраEnum.ДатаЛюбойАктивности:
                        param.ДатаЛюбойАктивности = GatherDates();
                        break;
                }
                if (checkEdit44Фз.Checked)
                    param.Законы.Add(Закон.ФЗ_44);
                if (checkEdit223Фз.Checked)
                    param.Законы.Add(Закон.ФЗ_223);

                return param;
            }

            /// <summary>
            /// Relies on the selected item being one of the typed items added in
            /// SetupСвойствоДляФильтра.
            /// </summary>
            private СвойствоДляФильтраEnum GetSelectedСвойство()
            {
                return
                    (comboBoxEditСвойствоДляФильтра.SelectedItem as СвойствоДляФильтраItem).Code;
            }
            /// <summary>
            /// Finds the item by its code. Single throws when no item, or more than one, has that
            /// code.
            /// </summary>
            private void SetSelectedСвойство(СвойствоДляФильтраEnum code)
            {
                comboBoxEditСвойствоДляФильтра.SelectedItem
                    = comboBoxEditСвойствоДляФильтра.Properties.Items.Cast<СвойствоДляФильтраItem>()
                    .Where(x => x.Code == code).Single();
            }
            /// <summary>
            /// Both casts rely on the editors never holding null, which SetupDateEdit and the
            /// constructor ensure.
            /// </summary>
            private Costs.ClientApi.Interfaces.SimpleDateInterval GatherDates()
            {
                return
                    new Costs.ClientApi.Interfaces.SimpleDateInterval()
                    {
                        FirstDate = new Costs.ClientApi.Interfaces.SimpleDate((DateTime)dateEditДатаС.EditValue),
                        LastDate = new Costs.ClientApi.Interfaces.SimpleDate((DateTime)dateEditДатаПо.EditValue)
                    };
            }
            /// <summary>
            /// Collects the selected row handles, drops negative ones (which are not data rows),
            /// and passes the rows, the parts from the checkboxes and the grid's filter text to the
            /// subscriber.
            /// </summary>
            private void ButtonЗагрузить_Click(object sender, EventArgs e)
            {
                var args = new ЗакупкаInfosAndPartsEventArgs()
                {
                    // Внимание!!! при совместном использовании скрипта клиента и панели управления не должно
                    // быть обращений к gridView1, т.к. она создана в панели, а сама модель должна
                    // находиться только на одной стороне, иначе исключения "Handle is destroed"
                    Закупки
                        = gridView1.GetSelectedRows()
                        .Where(x => x >= 0)
                        .Select(x => gridView1.GetRow(x) as ЗакупкаInfo)
                        .ToList(),
                    PartsToImport = GetSelectedParts(),
                    GridFilter = gridView1.FilterPanelText
                };
                НачатьЗагрузкуClick.InvokeHandler(this, args);
            }

            /// <summary>
            /// When 223-ФЗ is disabled by the date filter, 44-ФЗ is forced back on so it cannot be
            /// unchecked. Otherwise, unchecking 44 while 223 is also off checks 223, so at least
            /// one law always stays selected.
            /// </summary>
            private void CheckEdit44Фз_CheckedChanged(object sender, EventArgs e)
            {
                if (notrackCheckedChanged)
                    return;
                if (!checkEdit223Фз.Enabled)
                    checkEdit44Фз.Checked = true;
                if (!checkEdit44Фз.Checked
                    && !checkEdit223Фз.Checked)
                    checkEdit223Фз.Checked = true;
            }

            /// <summary>
            /// Unchecking 223 while 44 is off checks 44 again. Together with the 44 handler, this
            /// keeps at least one law checked.
            /// </summary>
            private void CheckEdit223Фз_CheckedChanged(object sender, EventArgs e)
            {
                if (notrackCheckedChanged)
                    return;
                if (!checkEdit44Фз.Checked
                    && !checkEdit223Фз.Checked)
                    checkEdit44Фз.Checked = true;
            }

            #region Type for СвойствоДляФильтра CheckBox
            /// <summary>
            /// A combo item that pairs a filter code with its caption. ToString returns the
            /// caption, so the combo box displays Capture.
            /// </summary>
            private class СвойствоДляФильтраItem
            {
                public СвойствоДляФильтраEnum Code;
                public string Capture;

                public override string ToString()
                {
                    return Capture;
                }
            }
            #endregion
        }
    }
}
