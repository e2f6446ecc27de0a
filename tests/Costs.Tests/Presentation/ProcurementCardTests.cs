/*
 * Drives parts of the procurement and contract screens with real WinForms controls plus small
 * hand-written views and services, and checks what the presenters put on screen. The cases are
 * sorted producer countries, the remainder given by a full delivery, Backspace in a money box,
 * delayed tidying of a typed classifier code, a payment plan's grid by months and by quarters,
 * late drug-search answers, and the legal range shown on security panels. SpecView serves as the
 * view for the specification editor and the delivery dialog. DrugSearchView, DrugsRegister and
 * NoLegalLinks take the other roles. Several tests set GlobalFormObjects.SyncContext, which stays
 * set for later tests, and reach private controls by reflection on their field names, so renaming
 * those fields breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Presentation.Forms;
using Costs.Presentation.Presenters.Editors;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Xunit;

namespace Costs.Tests.Presentation
{
    /// <summary>
    /// C04, the specification part of the procurement card: the multi-row specification editor
    /// offers producer countries sorted by name, whatever order the reference list comes in, and
    /// hands both classifier pickers (OKPD2, KTRU) to the view.
    /// </summary>
    public class ProcurementCardTests
    {
        /// <summary>
        /// Only the countries data source is wired to a real lookup control, and
        /// SetОКПДPresenterCreators keeps the delegates it is given. Every other data source is
        /// inert, other methods do nothing, and confirmation questions answer true.
        /// </summary>
        private sealed class SpecView : Form, IСпецификацияЗакупкиMultiEditView
        {
            public readonly MultiselectSearchableLookup CountriesLookup = new MultiselectSearchableLookup();
            public Func<PresenterId, КлассификаторPresenter> Okpd2, Ktru;
            /// <summary>
            /// The data source is created over CountriesLookup, so values set through it show in
            /// that control's text and grid.
            /// </summary>
            public SpecView() { СтраныПроизводителяControlDataSource = new MultiselectSearchableLookupDataSource<СтранаПроизводителяТовара>(CountriesLookup); }
            public MultiselectSearchableLookupDataSource<СтранаПроизводителяТовара> СтраныПроизводителяControlDataSource { get; }
            public void SetОКПДPresenterCreators(Func<PresenterId, КлассификаторPresenter> окпд2, Func<PresenterId, КлассификаторPresenter> ктру) { Okpd2 = окпд2; Ktru = ктру; }
            public IDataSource<ЕдиницаИзмерения> ЕдиницаИзмерения { get; } = new DummyDataSource<ЕдиницаИзмерения>();
            public IDataSource<Подразделение> Подразделение { get; } = new DummyDataSource<Подразделение>();
            public IDataSource<КатегорияРасходов> КатегорияРасходов { get; } = new DummyDataSource<КатегорияРасходов>();
            public IDataSource<ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; } = new DummyDataSource<ТипОбъектаЗакупки>();
            public IDataSource<string> ОКПД2 { get; } = new DummyDataSource<string>();
            public IDataSource<string> КТРУ { get; } = new DummyDataSource<string>();
            public IDataSource<string> УточнениеОКПД2 { get; } = new DummyDataSource<string>();
            public IDataSource<ОграниченияПоНацРежиму> НацРежим { get; } = new DummyDataSource<ОграниченияПоНацРежиму>();
            public IDataSource<bool> EдиницаИзмеренияModified { get; } = new DummyDataSource<bool>();
            public IDataSource<bool> ТипОбъектаЗакупкиModified { get; } = new DummyDataSource<bool>();
            public IDataSource<bool> Окпд2Modified { get; } = new DummyDataSource<bool>();
            public IDataSource<bool> КтруModified { get; } = new DummyDataSource<bool>();
            public IDataSource<bool> КатегорияРасходовModified { get; } = new DummyDataSource<bool>();
            public IDataSource<bool> ПодразделениеModified { get; } = new DummyDataSource<bool>();
            public IDataSource<bool> УточнениеОКПД2Modified { get; } = new DummyDataSource<bool>();
            public IDataSource<bool> НацРежимModified { get; } = new DummyDataSource<bool>();
            /// <summary>
            /// Handlers are discarded, so OK and Cancel are never raised.
            /// </summary>
            public event EventHandler OkClicked { add { } remove { } }
            public event EventHandler CancelClicked { add { } remove { } }
            public void CloseDialog(DialogResult dialogResult) { }
            public bool OkEnabled { get; set; }
            public void ShowEditor(EditorMode editorMode) { }
            public void ShowEditor(EditorMode editorMode, string openedEntityDescription) { }
            public void ИнформироватьОЗанятостиСущностиДругимПользователем() { }
            public void ИнформироватьОТомЧтоСущностьУдалена() { }
            public bool ПодтвердитьВыходБезСохраненияИзменений(string customText = null) => true;
            public void SetWaitMode(bool waiting) { }
            public void ShowInfo(string infoMessage) { }
            public bool IsContinueBecauseWarnings(string caption = "Предупреждения") => true;
            public void InformAboutErrors() { }
            public bool IsModal => true;
            public void ShowInTab() { }
            public DialogResult ShowModal(bool notDispose = false) => DialogResult.None;
            public string Title { get => Text; set => Text = value; }
        }

        [Fact]
        public void Producer_countries_are_offered_sorted_by_name_and_both_classifier_pickers_reach_the_view()
        {
            // The countries are given out of alphabetical order, so a sorted result can only come
            // from the editor.
            var countries = new List<Страна>
            {
                new Страна { Код = "643", Наименование = "Россия" },
                new Страна { Код = "031", Наименование = "Азербайджан" },
                new Страна { Код = "112", Наименование = "Беларусь" },
            };
            Func<PresenterId, КлассификаторPresenter> okpd2 = id => null, ktru = id => null;
            // Assigned only when still null, so a context set earlier by another test is kept.
            GlobalFormObjects.SyncContext = GlobalFormObjects.SyncContext ?? new WindowsFormsSynchronizationContext(); // the main window sets it on load
            using (var view = new SpecView())
            {
                // The constructor alone fills the lookup and passes the delegates to the view. The
                // editor object itself is not kept.
                new СпецификацияЗакупкиMultiEditor(view, null, okpd2, ktru, countries);

                // The lookup grid's data source holds the producer-country items in the order they
                // are offered.
                var offered = (IEnumerable<СтранаПроизводителяТовара>)view.CountriesLookup.GridControl.DataSource;
                Assert.Equal(new[] { "Азербайджан", "Беларусь", "Россия" }, offered.Select(c => c.Наименование));
                // The codes follow their names, which shows that whole items are sorted and not
                // only the names.
                Assert.Equal(new[] { "031", "112", "643" }, offered.Select(c => c.Код));
                // Assert.Same requires the same delegate instances to arrive, not wrappers around
                // them.
                Assert.Same(okpd2, view.Okpd2);
                Assert.Same(ktru, view.Ktru);
            }
        }

        [Fact]
        public void Producer_countries_set_to_none_clear_the_text_of_the_box()
        {
            var countries = new List<Страна> { new Страна { Код = "643", Наименование = "Россия" }, new Страна { Код = "112", Наименование = "Беларусь" } };
            GlobalFormObjects.SyncContext = GlobalFormObjects.SyncContext ?? new WindowsFormsSynchronizationContext(); // the main window sets it on load
            using (var view = new SpecView())
            {
                new СпецификацияЗакупкиMultiEditor(view, null, id => null, id => null, countries);
                var offered = (IEnumerable<СтранаПроизводителяТовара>)view.CountriesLookup.GridControl.DataSource;
                // Россия is selected first so that the box has text for the empty value to clear.
                view.СтраныПроизводителяControlDataSource.Value = offered.Where(c => c.Код == "643").ToList();
                Assert.Equal("Россия", view.CountriesLookup.Text);

                // another row with no countries is shown in the same box
                view.СтраныПроизводителяControlDataSource.Value = new List<СтранаПроизводителяТовара>();

                // An empty list must give empty text, and the value must read back as an empty
                // list.
                Assert.Equal("", view.CountriesLookup.Text);
                Assert.Empty(view.СтраныПроизводителяControlDataSource.Value);
            }
        }

        [Fact]
        public void Full_delivery_gives_a_row_that_already_held_a_volume_only_the_remainder_left_by_other_documents()
        {
            // The specification is 100 units at 10, a sum of 1000. The earlier document ТН-1
            // delivered 40 units worth 400.
            var спец = new СпецификацияКонтракта { Описание = "Бумага офисная", Количество = 100, ЦенаЗаЕдиницу = 10, Сумма = 1000 };
            var контракт = new Контракт();
            контракт.AddСпецификация(спец);
            var прежняя = new ДокументОПоставке { НомерДокумента = "ТН-1" };
            прежняя.ОбъемыПоСпецификациям.Add(new ОбъемПоставленногоТовара { GuidСпецификации = спец.GUID, ОбъемПоставки = 40, ПоставленоНаСумму = 400 });
            var текущая = new ДокументОПоставке { НомерДокумента = "ТН-2" };
            var исполнение = new ИнформацияОбИсполнении();
            исполнение.ДокументыОПоставке.Add(прежняя);
            исполнение.ДокументыОПоставке.Add(текущая);
            // Both documents sit in the same execution record, so when ТН-2 is current, ТН-1
            // counts as another document.
            контракт.AddИнформацияОбИсполнении(исполнение);
            GlobalFormObjects.SyncContext = GlobalFormObjects.SyncContext ?? new WindowsFormsSynchronizationContext();
            using (var list = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ОбъемПоставленногоТовараListControl())
            {
                var calculator = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.АвтовычисляемыеПоляCalculator(
                    () => контракт.ИнформацияОбИсполнении, () => new ДокументОПоставке[0], () => false);
                // Delegates are passed rather than values, so the list reads the contract and the
                // current document at the moment OnПолнаяПоставка runs.
                list.Init(calculator, () => new[] { спец }, new DummyDataSource<Costs.Domain.СпособЗакупки>(), () => контракт,
                    new DummyDataSource<global::Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП>(), () => false, () => текущая,
                    () => контракт.ИнформацияОбИсполнении, () => new ДокументОПоставке[0], null, () => new List<Страна>());
                // The row of this document already holds the whole specification, as typed by hand.
                list.ОбъемыПоставленногоТовараDataSource.Value = new List<ОбъемПоставленногоТовара>
                {
                    new ОбъемПоставленногоТовара { GuidСпецификации = спец.GUID, ОбъемПоставки = 100, ПоставленоНаСумму = 1000 }
                };

                // Full delivery has to replace the hand-typed 100 with what the other documents
                // left: 100 − 40 = 60 units, and 1000 − 400 = 600 in money.
                list.Presenter.OnПолнаяПоставка();

                var объем = list.ОбъемыПоставленногоТовараDataSource.Value.Single();
                Assert.Equal(60m, объем.ОбъемПоставки);
                Assert.Equal(600m, объем.ПоставленоНаСумму);
            }
        }

        [Fact]
        public void Backspace_at_the_start_of_a_penalty_sum_with_kopecks_keeps_the_sum()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // ru-RU makes the comma the decimal separator, so the box shows 12,34.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            try
            {
                using (var control = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.НачислениеНеустойкиControl())
                {
                    control.Init();
                    control.Amount.Value = 12.34m;
                    // The inner text box is private and is read by its field name.
                    var box = (global::Mirivex.Controls.DecimalTextBox)typeof(Costs.Presentation.Forms.Закупки.Контракты.Исполнение.НачислениеНеустойкиControl)
                        .GetField("amountDecimalTextBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);

                    // the caret before the first digit: Backspace has nothing to erase
                    box.SelectionStart = 0;
                    box.SelectionLength = 0;
                    // OnKeyDown is protected on TextBox. Calling it by reflection sends Backspace
                    // through the box's own key handling, as a real key press would.
                    typeof(TextBox).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(box, new object[] { new KeyEventArgs(Keys.Back) });

                    // The amount must stay 12.34, because a caret at position 0 leaves Backspace
                    // nothing to delete.
                    Assert.Equal(12.34m, control.Amount.Value);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void A_code_typed_into_a_national_regime_row_is_tidied_after_the_pause_on_the_screens_thread()
        {
            using (var form = new Form())
            {
                // The list sits on a form that is shown, so its grid is created and its events run
                // through the message loop.
                var list = new Costs.Presentation.Forms.СовместимостьОКПД2.СпецификацияПозицииНацРежимListControl { Dock = DockStyle.Fill };
                form.Controls.Add(list);
                var factory = new СпецификацияПозицииНацРежим.Factory();
                var presenter = new Costs.Presentation.Forms.СовместимостьОКПД2.СпецификацияПозицииНацРежимListPresenter(list, () => null, () => null, () => null, factory);
                form.Show();
                var пшеница = factory.Create();
                пшеница.Описание = "Пшеница";
                пшеница.ОКПД = "01.11.11";
                presenter.Value = new List<СпецификацияПозицииНацРежим> { пшеница };
                // Processes pending messages so the grid shows the row before the edit starts.
                Application.DoEvents();
                var changed = 0;
                // Subscribed after the value is set, so only the change caused by the typed code
                // is counted.
                presenter.окпдВСтрокеChanged += (s, e) => changed++;
                DevExpress.XtraGrid.Views.Grid.GridView grid = null;
                // The callback hands out the grid's view, so the test can focus the cell and open
                // its editor.
                list.SetupDevexpressGridView(g => grid = g);
                // the user types the code with spaces into the row's code cell
                grid.FocusedRowHandle = 0;
                grid.FocusedColumn = grid.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Caption == "ОКПД2/КТРУ");
                grid.ShowEditor();
                // The code has spaces around it and inside it. The tidied result expected later is
                // 01.11.12 with them removed.
                grid.ActiveEditor.EditValue = " 01.11 .12 ";
                var row = (global::Mirivex.Controls.EditableDxGrid.DomainObjectRow<СпецификацияПозицииНацРежим>)list.GetRow(0);
                // the screen's thread stays busy past the pause: the row is the screen's, nothing else may change it meanwhile
                System.Threading.Thread.Sleep(2500);
                Assert.NotEqual("01.11.12", row.Value.Код);
                var end = DateTime.UtcNow.AddSeconds(10);
                // Pumps messages every 10 ms until the change event fires or 10 seconds pass.
                // Exactly one change is then expected.
                while (changed == 0 && DateTime.UtcNow < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.Equal(1, changed);
                Assert.Equal("01.11.12", row.Value.Код);
            }
        }

        [Fact]
        public void The_deliveries_of_a_payment_fill_and_clear_before_any_selection_was_assigned()
        {
            using (var control = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПоставкиВОплатеControl())
            {
                // Both calls run on a freshly made control with no selection assigned yet. They
                // must leave an empty delivery list and not throw.
                control.FillList(new ДокументОПоставке[0], x => 0);
                control.ClearSelection();
                Assert.Empty(control.ПоставкиDataSource.Value);
            }
        }

        /// <summary>The delivery dialog, answered with the document the user filled in.</summary>
        private sealed class DeliveryDialog : ModalEditorPresenter<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПоставкаViewModel>
        {
            /// <summary>
            /// The view model this dialog returns for a new item. StartAdd and CreateEntityOnAddNew
            /// both return it without showing anything.
            /// </summary>
            private readonly Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПоставкаViewModel filled;
            public DeliveryDialog(IEditorViewOk view, Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПоставкаViewModel filled) : base(view, null) => this.filled = filled;
            protected override Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПоставкаViewModel CreateEntityOnAddNew() => filled;
            public override Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПоставкаViewModel StartAdd() => filled;
        }

        [Fact]
        public void A_delivery_added_through_its_dialog_shows_the_documents_own_identifier_not_the_execution_records()
        {
            // the execution record came from the EIS (it has a SID); the new delivery document has none yet
            var исполнение = new ИнформацияОбИсполнении { SID = 555 };
            // The combo item wraps the execution record with SID 555. The new delivery is added
            // under that record.
            var комбо = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem(исполнение, false, "");
            GlobalFormObjects.SyncContext = GlobalFormObjects.SyncContext ?? new WindowsFormsSynchronizationContext();
            using (var view = new SpecView())
            {
                var dialog = new DeliveryDialog(view, new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПоставкаViewModel { Entity = new ДокументОПоставке { НомерДокумента = "ТН-5" }, ИнформацияОбИсполненииComboItem = комбо });
                // The document-type service runs over an empty list. Only the dialog's answer
                // matters to this test.
                var editor = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.ПоставкаRowViewModelEditor(
                    x => исполнение, false, dialog, () => new СпецификацияКонтракта[0], new ТипДокументаИсполненияКонтрактаService(() => new ТипДокументаИсполненияКонтракта[0]), x => "");

                // StartAdd goes through the dialog, which returns the filled view model at once.
                var row = editor.StartAdd();

                Assert.Equal("ТН-5", row.НомерДокумента);
                // An empty SIDstring shows that the row takes the delivery document's identifier,
                // which it does not have yet, and not the 555 of the execution record.
                Assert.Equal("", row.SIDstring);
            }
        }

        [Fact]
        public void A_payment_plans_period_amount_typed_in_announces_the_months_the_plan_shows()
        {
            using (var form = new Form())
            {
                // the settings plan the limits on the year; the plan's amounts are read by months
                var amounts = new Costs.Presentation.Forms.ЛимитыРасходов.ЭлементЛимитаGridControl { Dock = DockStyle.Fill };
                // The transformer provider built from these settings decides how the months held
                // in Лимиты are grouped into grid rows.
                amounts.Init(new Costs.Presentation.Forms.ЛимитыРасходов.НастройкиЭлементЛимитаTransformerProvider(
                    new Costs.Infrastructure.Настройки.ModuleSettings { СпособРаспределенияЛимитов = Costs.Domain.Лимиты.СпособРаспределенияЛимитов.НаГод }));
                form.Controls.Add(amounts);
                form.Show();
                // Before the edit, the only amount is 300 in January.
                amounts.Лимиты.Value = new List<ЭлементЛимита> { new ЭлементЛимита(300m, global::Mirivex.Domain.Standard.Периоды.ЧастьГода.Январь) };
                Application.DoEvents();
                ICollection<ЭлементЛимита> announced = null;
                // Captures the value carried by the change event that the edit triggers.
                amounts.Лимиты.ValueChanged += (s, e) => announced = e.ValueState.Value;

                // the user types the year's new amount into its row
                DevExpress.XtraGrid.Views.Grid.GridView grid = null;
                ((global::Mirivex.Controls.EditableDxGrid.EditableDXGridView)typeof(Costs.Presentation.Forms.ЛимитыРасходов.ЭлементЛимитаGridControl)
                    .GetField("editableDXGridViewЛимиты", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(amounts))
                    .SetupDevexpressGridView(g => grid = g);
                grid.FocusedRowHandle = 0;
                grid.FocusedColumn = grid.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Caption == "Сумма");
                grid.ShowEditor();
                // Single requires exactly one DataGridView among all the nested controls. The text
                // goes into its active editing control as if the user had typed it.
                var cells = Descendants(amounts).OfType<DataGridView>().Single();
                // N2 formats with the current culture, so the text matches what the cell parses.
                cells.EditingControl.Text = (200m).ToString("N2");
                // Closing the editor commits the value, and DoEvents lets the change reach the
                // event handler.
                grid.CloseEditor();
                Application.DoEvents();

                Assert.NotNull(announced);
                // The announced value must match the value read back from Лимиты, pair by pair.
                Assert.Equal(amounts.Лимиты.Value.Select(x => (x.ЧастьГода, x.Сумма)), announced.Select(x => (x.ЧастьГода, x.Сумма)));
                // Twelve items are expected, one per month, with the 200 in the first.
                Assert.Equal(12, announced.Count);
                Assert.Equal(200m, announced.First().Сумма);
            }
        }

        [Fact]
        public void A_payment_plans_months_show_in_their_quarters_under_the_quarterly_setting()
        {
            using (var form = new Form())
            {
                // the plan keeps its amounts by months, as the grid announces them when typed in by quarters
                var amounts = new Costs.Presentation.Forms.ЛимитыРасходов.ЭлементЛимитаGridControl { Dock = DockStyle.Fill };
                amounts.Init(new Costs.Presentation.Forms.ЛимитыРасходов.НастройкиЭлементЛимитаTransformerProvider(
                    new Costs.Infrastructure.Настройки.ModuleSettings { СпособРаспределенияЛимитов = Costs.Domain.Лимиты.СпособРаспределенияЛимитов.Поквартально }));
                form.Controls.Add(amounts);
                form.Show();

                // January 300 and May 100 are set by months. The quarterly setting has the grid
                // show them by quarters.
                amounts.Лимиты.Value = new List<ЭлементЛимита> { new ЭлементЛимита(300m, global::Mirivex.Domain.Standard.Периоды.ЧастьГода.Январь), new ЭлементЛимита(100m, global::Mirivex.Domain.Standard.Периоды.ЧастьГода.Май) };
                Application.DoEvents();

                // Read back, May's 100 is under April, the first month of its quarter, while
                // January keeps its 300. Months with a zero amount are left out of the comparison.
                Assert.Equal(new[] { (global::Mirivex.Domain.Standard.Периоды.ЧастьГода.Январь, 300m), (global::Mirivex.Domain.Standard.Периоды.ЧастьГода.Апрель, 100m) },
                    amounts.Лимиты.Value.Where(x => x.Сумма != 0).Select(x => (x.ЧастьГода, x.Сумма)));
            }
        }

        /// <summary>
        /// Lists every nested control depth-first, each one before its own children.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>The drug search screen as the presenter sees it: the searches it is asked for and the lists it is given.</summary>
        private sealed class DrugSearchView : IПоискЛекарственногоПрепаратаВЕИСView
        {
            /// <summary>
            /// A concurrent queue, because Fill can be called on a thread other than the test's.
            /// </summary>
            public readonly System.Collections.Concurrent.ConcurrentQueue<string> Filled = new System.Collections.Concurrent.ConcurrentQueue<string>();
            public event EventHandler<ЛекарственныеПрепаратыEventArgs> OnFind;
            public event EventHandler<ПолучитьЛекарстваПоМннEventArgs> ПолучитьЛекарстваПоМнн { add { } remove { } }
            /// <summary>
            /// Raises OnFind with only the name filled in, as typing into the search box would.
            /// </summary>
            public void Type(string text) => OnFind?.Invoke(this, new ЛекарственныеПрепаратыEventArgs(text, "", "", "", false));
            public void Fill(IEnumerable<ЛекарственныйПрепаратDto> items, bool extendedColumns, bool showNothingFoundMessage) =>
                Filled.Enqueue(string.Join(", ", items.Select(x => x.НаименованиеМНН)));
            public void SetSearchText(string searchText) => Type(searchText);
            public bool Multiselect { get; set; }
            public DialogResult ShowDialog() => DialogResult.None;
            public void ShowMdi() { }
            public IList<ЛекарственныйПрепаратDto> Result => null;
            public IDataSource<bool> ShowТнChecked { get; } = new DummyDataSource<bool>();
            public void ShowLoadingPanel() { }
            public void HideLoadingPanel() { }
            public void TriggerSearch() { }
            public void НастроитьВыводЭквивалентов() { }
            public bool InvokeRequired => false;
            /// <summary>
            /// InvokeRequired is false and Invoke runs the delegate on the calling thread, so
            /// results reach Fill on whichever thread produced them.
            /// </summary>
            public object Invoke(Delegate method, object[] args) => method.DynamicInvoke(args);
            public IAsyncResult BeginInvoke(Delegate method, object[] args) => throw new NotSupportedException();
            public object EndInvoke(IAsyncResult result) => throw new NotSupportedException();
        }

        /// <summary>The drugs register: a search for "Аспирин" answers only when released, any other at once.</summary>
        private sealed class DrugsRegister : IПоискЛекарственныхПрепаратовRemoteService
        {
            /// <summary>
            /// SlowAsked tells the test that the Аспирин search has reached the register.
            /// SlowReleased holds that search until the test lets it go.
            /// </summary>
            public readonly System.Threading.ManualResetEventSlim SlowAsked = new System.Threading.ManualResetEventSlim();
            public readonly System.Threading.ManualResetEventSlim SlowReleased = new System.Threading.ManualResetEventSlim();
            public IList<ЛекарственныйПрепаратDto> Search(ЛекарственныеПрепаратыArgs args) => SearchAggregated(args);
            public IList<ЛекарственныйПрепаратDto> SearchAggregated(ЛекарственныеПрепаратыArgs args)
            {
                if (args.Наименование == "Аспирин")
                {
                    SlowAsked.Set();
                    // Blocks the thread running this search, not the test's thread.
                    SlowReleased.Wait();
                }
                // Every answer echoes the name searched for, so the order of Filled shows which
                // searches were displayed.
                return new List<ЛекарственныйПрепаратDto> { new ЛекарственныйПрепаратDto { НаименованиеМНН = args.Наименование } };
            }
            public IList<ЛекарственныйПрепаратDto> GetExactRevision(List<ЛекарственныйПрепаратKey> drugsCodes) => throw new NotSupportedException();
            public IList<ActualRevisionInfo> GetActualRevision(List<ЛекарственныйПрепаратKey> drugsCodes) => throw new NotSupportedException();
            public IList<ЛекарственныйПрепаратDto> GetDrugsWithoutTnByCode(GetDrugsWithoutTnByCodeArgs getDrugsWithoutTnByCodeArgs) => throw new NotSupportedException();
        }

        [Fact]
        public void A_drug_search_answered_late_is_not_shown_over_the_newest_search_typed_after_another_one_finished()
        {
            var context = System.Threading.SynchronizationContext.Current;
            // A plain SynchronizationContext posts work to the thread pool, so anything the
            // presenter posts back runs without a message loop. The previous context is restored
            // in finally.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
            try
            {
                var view = new DrugSearchView();
                var register = new DrugsRegister();
                new ПоискЛекарственногоПрепаратаВЕИСPresenter(null, view, register, new global::Mirivex.Clr.DummyLogger(),
                    new Окпд2Service(() => new Costs.Decree.Dictionary.ОКПД2_КПЕС2008[0], () => new Dictionary<string, КлассификацияМедИзделия>()));

                // the first search waits on the register; meanwhile another is typed and shown
                view.Type("Аспирин");
                // Waits until the slow search is actually inside the register before the next
                // search is typed.
                Assert.True(register.SlowAsked.Wait(TimeSpan.FromSeconds(10)));
                view.Type("Анальгин");
                var end = DateTime.UtcNow.AddSeconds(10);
                // Waits until Анальгин has been shown, so that search has finished before the
                // newest one is typed.
                while (view.Filled.IsEmpty && DateTime.UtcNow < end)
                    System.Threading.Thread.Sleep(10);
                // then the newest one is typed, and the register answers the first one at last
                view.Type("Парацетамол");
                // Releasing after Парацетамол is typed makes the Аспирин answer come last.
                register.SlowReleased.Set();
                end = DateTime.UtcNow.AddSeconds(5);
                while (view.Filled.Count < 2 && DateTime.UtcNow < end)
                    System.Threading.Thread.Sleep(10);
                // An extra half second gives a late Аспирин answer time to reach Fill, so the
                // assert below would see it.
                System.Threading.Thread.Sleep(500);

                // Only the two later searches appear, in the order they were typed. The answer to
                // Аспирин never does.
                Assert.Equal(new[] { "Анальгин", "Парацетамол" }, view.Filled.ToArray());
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>
        /// Opens nothing and gives no link; the panels' InitComponent takes it as their link
        /// presenter.
        /// </summary>
        private sealed class NoLegalLinks : Costs.Presentation.Presenters.Presenters.IНССPresenter
        {
            public void Open(object bookmark) { }
            public Uri GetUrl(object bookmark) => null;
        }

        [Fact]
        public void A_security_panel_of_44_fz_shows_from_the_start_the_allowed_range_of_its_own_kind()
        {
            using (var исполнения = new Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl())
            using (var безВида = new Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl())
            {
                // the kind, the law and the size in percent are set before the panel is initialised
                foreach (var control in new[] { исполнения, безВида })
                {
                    // The law and the size type are set on both panels. Only one of them also gets
                    // a kind.
                    control.Закон = global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44;
                    control.ТипРазмераОбеспечения.Value = ТипРазмераОбеспечения.Проценты;
                }
                исполнения.ВидОбеспеченияЗакупки = Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl.ВидОбеспечения.ОбеспечениеИсполнения;

                foreach (var control in new[] { исполнения, безВида })
                    control.InitComponent(new global::Mirivex.Presentation.Mapping.ConstantValueActivator(true), () => null, id => new ПлатежныеРеквизитыЗаказчика[0], () => null, new NoLegalLinks());

                // Local helpers that read the private range label, and the visibility of the
                // layout item holding it, by field name.
                Control Label(Control c) => (Control)c.GetType().GetField("допустимыйДиапазонLinkLabel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(c);
                bool RangeShown(Control c) => global::Mirivex.Controls.Utility.ControlHelper.GetVisible((DevExpress.XtraLayout.LayoutControlItem)c.GetType().GetField("layoutControlItemДопустимыйДиапазон", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(c));
                // the contract-performance range, not the range for bids
                Assert.True(RangeShown(исполнения));
                Assert.Contains("ч. 6 ст. 96", Label(исполнения).Text);
                // a panel of no kind shows no range
                Assert.False(RangeShown(безВида));
            }
        }

        [Fact]
        public void A_bid_security_panel_of_an_auction_whose_publication_date_is_not_filled_in_shows_the_current_range()
        {
            using (var заявок = new Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl())
            {
                заявок.Закон = global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44;
                заявок.ТипРазмераОбеспечения.Value = ТипРазмераОбеспечения.Проценты;
                заявок.ВидОбеспеченияЗакупки = Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl.ВидОбеспечения.ОбеспечениеЗаявок;
                // A bid-security panel of an auction. The range it shows depends on the sum and
                // the publication date set below.
                заявок.ТипРазмещенияЗаявки = global::Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион;
                заявок.InitComponent(new global::Mirivex.Presentation.Mapping.ConstantValueActivator(true), () => null, id => new ПлатежныеРеквизитыЗаказчика[0], () => null, new NoLegalLinks());
                Control Label() => (Control)заявок.GetType().GetField("допустимыйДиапазонLinkLabel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(заявок);

                // an auction of 2 000 000 whose publication date is not filled in yet: the range of today's rules
                заявок.СуммаПоСпецификациям = 2000000m;
                // With no publication date, the panel is expected to show a range under the
                // current rules.
                заявок.ДатаПубликацииЗаявки = null;
                Assert.Contains("п. 1 ч. 16 ст. 44", Label().Text);
                // one published before July 2018 keeps the rules of its time
                заявок.ДатаПубликацииЗаявки = new DateTime(2018, 6, 1);
                // Changing the date alone updates the label, with no new InitComponent call.
                Assert.Contains("ч. 14 ст. 44", Label().Text);
            }
        }
    }
}
