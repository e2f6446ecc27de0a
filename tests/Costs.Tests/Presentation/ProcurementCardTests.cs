using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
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
        private sealed class SpecView : Form, IСпецификацияЗакупкиMultiEditView
        {
            public readonly MultiselectSearchableLookup CountriesLookup = new MultiselectSearchableLookup();
            public Func<PresenterId, КлассификаторPresenter> Okpd2, Ktru;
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
            var countries = new List<Страна>
            {
                new Страна { Код = "643", Наименование = "Россия" },
                new Страна { Код = "031", Наименование = "Азербайджан" },
                new Страна { Код = "112", Наименование = "Беларусь" },
            };
            Func<PresenterId, КлассификаторPresenter> okpd2 = id => null, ktru = id => null;
            GlobalFormObjects.SyncContext = GlobalFormObjects.SyncContext ?? new WindowsFormsSynchronizationContext(); // the main window sets it on load
            using (var view = new SpecView())
            {
                new СпецификацияЗакупкиMultiEditor(view, null, okpd2, ktru, countries);

                var offered = (IEnumerable<СтранаПроизводителяТовара>)view.CountriesLookup.GridControl.DataSource;
                Assert.Equal(new[] { "Азербайджан", "Беларусь", "Россия" }, offered.Select(c => c.Наименование));
                Assert.Equal(new[] { "031", "112", "643" }, offered.Select(c => c.Код));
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
                view.СтраныПроизводителяControlDataSource.Value = offered.Where(c => c.Код == "643").ToList();
                Assert.Equal("Россия", view.CountriesLookup.Text);

                // another row with no countries is shown in the same box
                view.СтраныПроизводителяControlDataSource.Value = new List<СтранаПроизводителяТовара>();

                Assert.Equal("", view.CountriesLookup.Text);
                Assert.Empty(view.СтраныПроизводителяControlDataSource.Value);
            }
        }

        [Fact]
        public void Full_delivery_gives_a_row_that_already_held_a_volume_only_the_remainder_left_by_other_documents()
        {
            var спец = new СпецификацияКонтракта { Описание = "Бумага офисная", Количество = 100, ЦенаЗаЕдиницу = 10, Сумма = 1000 };
            var контракт = new Контракт();
            контракт.AddСпецификация(спец);
            var прежняя = new ДокументОПоставке { НомерДокумента = "ТН-1" };
            прежняя.ОбъемыПоСпецификациям.Add(new ОбъемПоставленногоТовара { GuidСпецификации = спец.GUID, ОбъемПоставки = 40, ПоставленоНаСумму = 400 });
            var текущая = new ДокументОПоставке { НомерДокумента = "ТН-2" };
            var исполнение = new ИнформацияОбИсполнении();
            исполнение.ДокументыОПоставке.Add(прежняя);
            исполнение.ДокументыОПоставке.Add(текущая);
            контракт.AddИнформацияОбИсполнении(исполнение);
            GlobalFormObjects.SyncContext = GlobalFormObjects.SyncContext ?? new WindowsFormsSynchronizationContext();
            using (var list = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ОбъемПоставленногоТовараListControl())
            {
                var calculator = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.АвтовычисляемыеПоляCalculator(
                    () => контракт.ИнформацияОбИсполнении, () => new ДокументОПоставке[0], () => false);
                list.Init(calculator, () => new[] { спец }, new DummyDataSource<Costs.Domain.СпособЗакупки>(), () => контракт,
                    new DummyDataSource<global::Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП>(), () => false, () => текущая,
                    () => контракт.ИнформацияОбИсполнении, () => new ДокументОПоставке[0], null, () => new List<Страна>());
                // The row of this document already holds the whole specification, as typed by hand.
                list.ОбъемыПоставленногоТовараDataSource.Value = new List<ОбъемПоставленногоТовара>
                {
                    new ОбъемПоставленногоТовара { GuidСпецификации = спец.GUID, ОбъемПоставки = 100, ПоставленоНаСумму = 1000 }
                };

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
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            try
            {
                using (var control = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.НачислениеНеустойкиControl())
                {
                    control.Init();
                    control.Amount.Value = 12.34m;
                    var box = (global::Mirivex.Controls.DecimalTextBox)typeof(Costs.Presentation.Forms.Закупки.Контракты.Исполнение.НачислениеНеустойкиControl)
                        .GetField("amountDecimalTextBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);

                    // the caret before the first digit: Backspace has nothing to erase
                    box.SelectionStart = 0;
                    box.SelectionLength = 0;
                    typeof(TextBox).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(box, new object[] { new KeyEventArgs(Keys.Back) });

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
                var list = new Costs.Presentation.Forms.СовместимостьОКПД2.СпецификацияПозицииНацРежимListControl { Dock = DockStyle.Fill };
                form.Controls.Add(list);
                var factory = new СпецификацияПозицииНацРежим.Factory();
                var presenter = new Costs.Presentation.Forms.СовместимостьОКПД2.СпецификацияПозицииНацРежимListPresenter(list, () => null, () => null, () => null, factory);
                form.Show();
                var пшеница = factory.Create();
                пшеница.Описание = "Пшеница";
                пшеница.ОКПД = "01.11.11";
                presenter.Value = new List<СпецификацияПозицииНацРежим> { пшеница };
                Application.DoEvents();
                var changed = 0;
                presenter.окпдВСтрокеChanged += (s, e) => changed++;
                DevExpress.XtraGrid.Views.Grid.GridView grid = null;
                list.SetupDevexpressGridView(g => grid = g);
                // the user types the code with spaces into the row's code cell
                grid.FocusedRowHandle = 0;
                grid.FocusedColumn = grid.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Caption == "ОКПД2/КТРУ");
                grid.ShowEditor();
                grid.ActiveEditor.EditValue = " 01.11 .12 ";
                var row = (global::Mirivex.Controls.EditableDxGrid.DomainObjectRow<СпецификацияПозицииНацРежим>)list.GetRow(0);
                // the screen's thread stays busy past the pause: the row is the screen's, nothing else may change it meanwhile
                System.Threading.Thread.Sleep(2500);
                Assert.NotEqual("01.11.12", row.Value.Код);
                var end = DateTime.UtcNow.AddSeconds(10);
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
                control.FillList(new ДокументОПоставке[0], x => 0);
                control.ClearSelection();
                Assert.Empty(control.ПоставкиDataSource.Value);
            }
        }

        /// <summary>The delivery dialog, answered with the document the user filled in.</summary>
        private sealed class DeliveryDialog : ModalEditorPresenter<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПоставкаViewModel>
        {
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
            var комбо = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem(исполнение, false, "");
            GlobalFormObjects.SyncContext = GlobalFormObjects.SyncContext ?? new WindowsFormsSynchronizationContext();
            using (var view = new SpecView())
            {
                var dialog = new DeliveryDialog(view, new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПоставкаViewModel { Entity = new ДокументОПоставке { НомерДокумента = "ТН-5" }, ИнформацияОбИсполненииComboItem = комбо });
                var editor = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.ПоставкаRowViewModelEditor(
                    x => исполнение, false, dialog, () => new СпецификацияКонтракта[0], new ТипДокументаИсполненияКонтрактаService(() => new ТипДокументаИсполненияКонтракта[0]), x => "");

                var row = editor.StartAdd();

                Assert.Equal("ТН-5", row.НомерДокумента);
                Assert.Equal("", row.SIDstring);
            }
        }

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
                    control.Закон = global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44;
                    control.ТипРазмераОбеспечения.Value = ТипРазмераОбеспечения.Проценты;
                }
                исполнения.ВидОбеспеченияЗакупки = Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl.ВидОбеспечения.ОбеспечениеИсполнения;

                foreach (var control in new[] { исполнения, безВида })
                    control.InitComponent(new global::Mirivex.Presentation.Mapping.ConstantValueActivator(true), () => null, id => new ПлатежныеРеквизитыЗаказчика[0], () => null, new NoLegalLinks());

                Control Label(Control c) => (Control)c.GetType().GetField("допустимыйДиапазонLinkLabel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(c);
                bool RangeShown(Control c) => global::Mirivex.Controls.Utility.ControlHelper.GetVisible((DevExpress.XtraLayout.LayoutControlItem)c.GetType().GetField("layoutControlItemДопустимыйДиапазон", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(c));
                // the contract-performance range, not the range for bids
                Assert.True(RangeShown(исполнения));
                Assert.Contains("ч. 6 ст. 96", Label(исполнения).Text);
                // a panel of no kind shows no range
                Assert.False(RangeShown(безВида));
            }
        }
    }
}
