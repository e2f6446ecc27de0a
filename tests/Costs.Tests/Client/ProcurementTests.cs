using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Presentation.Forms.ЗакупкаList;
using Costs.Tests.Server;
using DevExpress.XtraBars;
using Mirivex.Controls.DXGrid;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>
    /// C03, C04, the procurement screens, driven as the program joins them from its main window, in the client
    /// just behind its licence check (<see cref="ClientShell"/>) against the in-process server.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class ProcurementTests
    {
        private readonly ServerFixture server;
        public ProcurementTests(ServerFixture server) => this.server = server;

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        private static void Click(object owner, string item) => Field<BarItem>(owner, item).PerformClick();

        private Заказчик AddCustomer(string инн)
        {
            var заказчик = new Заказчик("ГБУЗ «Больница " + инн + "»") { ИНН = инн, КПП = "770101001" };
            Assert.False(new ЗаказчикRemoteService(server.Http).Add(заказчик, true).IsFail);
            return заказчик;
        }

        private int SavePurchase(Заказчик заказчик, string регНомер, bool запросЦен, СпособЗакупки способ = null)
        {
            var закупка = new Закупка(способ, заказчик, new ПланированиеЗакупки(DateTime.Today, new СпецификацияЗакупки { Описание = "Перчатки смотровые", ЦенаЗаЕдиницу = 12.5m }));
            закупка.SetРеестровыйНомерЗакупки(регНомер);
            if (запросЦен) закупка.ЗапросЦен = new ЗапросЦен { НаименованиеОбъектаЗакупки = "Перчатки" };
            var saved = new ЗакупкаRemoteService(server.Http).Save(закупка, true);
            Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());
            return saved.Закупка.Id;
        }

        /// <summary>Opens a register from its ribbon item, narrows it to the customer as a user does, returns it with the ids it lists.</summary>
        private static (ЗакупкаDtoDictionaryView view, int[] ids) OpenRegister(ClientShell shell, string ribbonItem, string title, Заказчик заказчик)
        {
            shell.Invoke(() => Click(shell.MainForm, ribbonItem));
            ЗакупкаDtoDictionaryView view = null;
            Assert.True(shell.WaitFor(() => (view = Application.OpenForms.OfType<ЗакупкаDtoDictionaryView>().FirstOrDefault(x => x.Text == title)) != null, TimeSpan.FromSeconds(30)), title);
            shell.Invoke(() => view.ГодЗаказчикFilter.Заказчик.Value = заказчик);
            return (view, shell.Invoke(() =>
            {
                var grid = Field<DXGridView>(view, "pGridView").GetGridView();
                return Enumerable.Range(0, grid.RowCount).Select(i => ((global::Mirivex.Domain.IEntity)grid.GetRow(i)).Id).ToArray();
            }));
        }

        [Fact]
        public void C03_register_lists_the_servers_purchases_the_price_request_filter_keeps_its_own_and_the_grid_goes_to_excel()
        {
            var заказчик = AddCustomer("7714000301");
            var обычная = SavePurchase(заказчик, "0773300002026000301", false);
            var запрос = SavePurchase(заказчик, "0773300002026000302", true);
            using (var shell = new ClientShell(server))
            {
                var все = OpenRegister(shell, "извещенияИКонтрактыButtonItem", "Все закупки", заказчик);
                var запросыЦен = OpenRegister(shell, "barButtonItemЗапросЦен", "Запрос цен", заказчик);

                var reports = global::Mirivex.Clr.DirectoryAndFileUtilities.ReportsPath;
                Directory.CreateDirectory(reports);
                var before = Directory.GetFiles(reports, "*.xlsx");
                // the register of all purchases shown again, its grid exported as a user does it
                shell.Invoke(() => shell.MainForm.DocumentManager.View.ActivateDocument(все.view));
                shell.Invoke(shell.ToolbarButton(все.view, "Выгрузить в Excel", "Экспортировать в Excel для расчетов"));

                Assert.Equal(new[] { обычная, запрос }, все.ids);
                Assert.Equal(new[] { запрос }, запросыЦен.ids);
                // the grid's export is named "Отчет…"; other client tests running beside this one write reports to the same folder
                var sheet = Directory.GetFiles(reports, "Отчет*.xlsx").Except(before).Select(f =>
                {
                    using (var file = File.OpenRead(f))
                        return new NPOI.XSSF.UserModel.XSSFWorkbook(file).GetSheetAt(0);
                }).Single(x => Enumerable.Range(0, x.GetRow(0).LastCellNum).Any(i => x.GetRow(0).GetCell(i)?.ToString() == "Дата публикации"));
                Assert.Equal(2, sheet.LastRowNum); // the header and the two purchases
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C04_card_opened_from_the_register_saves_a_changed_field_through_the_server()
        {
            var заказчик = AddCustomer("7714000401");
            // a notice: an electronic auction of 44-FZ
            var аукцион = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll()
                .First(x => x.Закон == global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44 && x.ТипРазмещения == global::Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион);
            var id = SavePurchase(заказчик, "0773300002026000401", false, аукцион);
            using (var shell = new ClientShell(server))
            {
                var все = OpenRegister(shell, "извещенияИКонтрактыButtonItem", "Все закупки", заказчик);
                Assert.Equal(new[] { id }, все.ids);
                shell.Invoke(shell.ToolbarButton(все.view, "Открыть"));
                Costs.Forms.Закупки.ЗакупкаEditView card = null;
                Assert.True(shell.WaitFor(() => (card = Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().FirstOrDefault()) != null, TimeSpan.FromSeconds(30)));

                shell.Invoke(() => card.НомерЛота.Value = 3);
                var questions = new System.Collections.Generic.List<string>();
                // the save asks (modally) whether to go on despite the server's warnings: the user answers OK
                shell.Post((Action)(() => Field<Button>(card, "simpleButtonSaveЗакупка").PerformClick()));
                Assert.True(shell.WaitFor(() =>
                {
                    foreach (var q in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        questions.Add(q.GetType().Name + ": " + q.Text + " " + string.Join(" ", q.Controls.Cast<Control>().Select(c => c.Text)));
                        q.DialogResult = DialogResult.OK;
                    }
                    return new ЗакупкаRemoteService(server.Http).Get(id).НомерЛота == 3;
                }, TimeSpan.FromSeconds(40)), string.Join("\n", questions.Concat(shell.UiErrors.Select(x => x.ToString()))));

                // reopened from the register: the card shows the saved value, and no wait form is left
                Assert.True(shell.WaitFor(() => card.IsDisposed || !card.Visible, TimeSpan.FromSeconds(30)));
                shell.Invoke(() => Click(все.view, "buttonOpen"));
                Costs.Forms.Закупки.ЗакупкаEditView reopened = null;
                Assert.True(shell.WaitFor(() => (reopened = Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().FirstOrDefault(f => f != card && f.Visible)) != null
                    && reopened.НомерЛота.Value == 3, TimeSpan.FromSeconds(30)), string.Join("\n", shell.UiErrors));
                Assert.True(shell.WaitFor(() => !Application.OpenForms.OfType<DevExpress.XtraSplashScreen.WaitForm>().Any(f => f.Visible), TimeSpan.FromSeconds(10)), "a wait form is left on screen");
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C05_procurement_created_from_a_plan_schedule_position_carries_the_positions_data_and_saves()
        {
            var заказчик = AddCustomer("7714000501");
            var год = DateTime.Now.Year; // the chooser lists the current year's positions
            var икз = (год % 100).ToString("00") + "37714000501770101001" + "0001" + "000" + "2219" + "244";
            var план = new global::Costs.Domain.ПГ20.ПланГрафикЗакупок { Год = год, РеестровыйНомер = "202603731000000501", Заказчик = заказчик };
            var позиция = new global::Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок
            {
                Номер = 1, НаименованиеОбъектаЗакупки = "Поставка перчаток смотровых", ГодРазмещенияИзвещения = год, Икз = икз,
                РеестровыйНомер = "202603731000000501000001",
                // a position as the EIS gives it: with the date of its version (the chooser lists only such)
                ИнформацияОбИзменении = new global::Costs.Domain.ПГ20.ИнформацияОбИзмененииПпг { ДатаИзмененияППГ = DateTime.Today },
            };
            позиция.ПланыОплаты.Add(new global::Costs.Domain.ПГ.ПланОплатыПГ(год, null, null) { ОбщаяСумма = 250000m });
            план.Позиции.Add(позиция);
            var планы = new TenderPlan20RemoteService(server.Http);
            Assert.False(планы.Add(план, true).IsFail);
            System.Collections.Generic.IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
            using (var shell = new ClientShell(server))
            {
                var все = OpenRegister(shell, "извещенияИКонтрактыButtonItem", "Все закупки", заказчик);
                // the register's "Создать из ПГ" opens the chooser modally
                shell.Post((Action)(() => Field<BarItem>(все.view, "создатьИзПг").PerformClick()));
                Form chooser = null;
                Assert.True(shell.WaitFor(() => (chooser = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ВыборПпгДляСозданияЗакупкиListView" && f.Visible)) != null, TimeSpan.FromSeconds(30)),
                    string.Join("\n", shell.UiErrors));
                shell.Invoke(() =>
                {
                    var grid = All(chooser).OfType<DataGridView>().Single();
                    var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, позиция.НаименованиеОбъектаЗакупки)));
                    grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    row.Selected = true;
                    All(chooser).OfType<Button>().Single(b => b.Text == "Выбрать").PerformClick();
                });
                Costs.Forms.Закупки.ЗакупкаEditView card = null;
                Assert.True(shell.WaitFor(() => (card = Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().FirstOrDefault()) != null, TimeSpan.FromSeconds(30)),
                    string.Join("\n", shell.UiErrors));
                var икзЗакупки = икз.Substring(0, 26) + "001" + икз.Substring(29);
                Assert.Equal(икзЗакупки, shell.Invoke(() => card.ИКЗ.Value));
                // the customer box shows the card's customer (its list is filled after the value is set)
                string shown = null;
                shell.WaitFor(() => (shown = All(Field<Control>(card, "заказчикLookupControl")).OfType<ComboBox>().Single().Text) == заказчик.Наименование, TimeSpan.FromSeconds(10));
                Assert.Equal(заказчик.Наименование, shown);
                // a notice: the server puts the 44-FZ electronic auction in
                Assert.Equal("Электронный аукцион", shell.Invoke(() => card.СпособЗакупки.Value?.Наименование));

                var questions = new System.Collections.Generic.List<string>();
                shell.Post((Action)(() => Field<Button>(card, "simpleButtonSaveЗакупка").PerformClick()));
                Закупка saved = null;
                Assert.True(shell.WaitFor(() =>
                {
                    foreach (var q in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        questions.Add(q.GetType().Name + ": " + q.Text + " " + string.Join(" ", q.Controls.Cast<Control>().Select(c => c.Text)));
                        q.DialogResult = DialogResult.OK;
                    }
                    var service = new ЗакупкаRemoteService(server.Http);
                    var id = new ЗакупкаDtoRemoteService(server.Http).GetDtoAll(new ЗакупкаDtoFilter { ЗаказчикId = заказчик.Id }, ЗакупкаDtoProperties.All, год).Select(x => x.Id).FirstOrDefault();
                    return id != 0 && (saved = service.Get(id)) != null;
                }, TimeSpan.FromSeconds(40)), string.Join("\n", questions.Concat(shell.UiErrors.Select(x => x.ToString()))));
                Assert.Equal(позиция.НаименованиеОбъектаЗакупки, saved.ExplicitSpecifiedПланированиеЗакупки.Название);
                Assert.Equal(икзЗакупки, saved.ИнформацияОбИнтеграцииСООС.ИКЗ);
                Assert.Equal(позиция.РеестровыйНомер, saved.ИнформацияОбИнтеграцииСООС.НомерПозицииВПланГрафике);
                Assert.Equal("Электронный аукцион", saved.СпособЗакупки?.Наименование);
                Assert.Equal(250000m, saved.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Sum(x => x.MonthlyAmount.GetYearAmount()));
                Assert.Empty(shell.UiErrors);
            }
            // the year's plan-schedule goes again: the chooser lists every customer's positions of the year
            планы.Delete(план.Id);
        }

        [Fact]
        public void C05_with_no_plan_schedule_position_of_the_year_the_command_opens_a_notice_bound_to_no_position()
        {
            var заказчик = AddCustomer("7714000502");
            using (var shell = new ClientShell(server))
            {
                var все = OpenRegister(shell, "извещенияИКонтрактыButtonItem", "Все закупки", заказчик);
                shell.Post((Action)(() => Field<BarItem>(все.view, "создатьИзПг").PerformClick()));
                Costs.Forms.Закупки.ЗакупкаEditView card = null;
                Assert.True(shell.WaitFor(() => (card = Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().FirstOrDefault()) != null, TimeSpan.FromSeconds(30)),
                    string.Join("\n", shell.UiErrors));

                // no chooser was shown: the card is a notice of no plan-schedule position
                Assert.DoesNotContain(shell.Invoke(() => Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name).ToList()), x => x == "ВыборПпгДляСозданияЗакупкиListView");
                Assert.True(shell.Invoke(() => card.ПланированиеTabVisibleValueSource.Value));
                Assert.False(shell.Invoke(() => card.КонтрактTabVisibleValueSource.Value));
                Assert.True(string.IsNullOrEmpty(shell.Invoke(() => card.НомерПозицииВПланГрафике.Value)));
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
