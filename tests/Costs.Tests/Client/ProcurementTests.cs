/*
 * Drives the procurement registers and the purchase card of the client shell against the shared
 * in-process server, reaching them the way the main window does. Most tests first seed customers,
 * purchases and contracts straight through the remote services over the fixture's HTTP client.
 * They then open a register with OpenRegister, which clicks its ribbon item, narrows it to one
 * customer and returns the ids it lists. From there they open the card, add rows through the
 * lists' modal row editors, and answer the modal questions with OK in polling loops. After saving,
 * they check the result both on the server and in a reopened card. Private controls are reached by
 * field name through reflection, and some clicks and keys go through the Xdotool helper at screen
 * coordinates.
 */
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
using Mirivex.Clr.Standard;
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
        /// <summary>
        /// The fixture of the server collection. Each test builds its own ClientShell on it, and
        /// the data it seeds stays on the server for later tests.
        /// </summary>
        private readonly ServerFixture server;
        public ProcurementTests(ServerFixture server) => this.server = server;

        /// <summary>
        /// Reads an instance field, public or not, by its exact name. An unknown name makes
        /// GetField return null, and the call then throws.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>
        /// Clicks the BarItem held in the named field of owner, as a click on the ribbon or toolbar
        /// item would.
        /// </summary>
        private static void Click(object owner, string item) => Field<BarItem>(owner, item).PerformClick();

        private Заказчик AddCustomer(string инн, string реестровыйНомер = null)
        {
            // The customer's name is built from its INN, so each test's customer is told apart by
            // that number. The KPP is the same for all of them.
            var заказчик = new Заказчик("ГБУЗ «Больница " + инн + "»") { ИНН = инн, КПП = "770101001", РеестровыйНомерВСПЗ = реестровыйНомер };
            Assert.False(new ЗаказчикRemoteService(server.Http).Add(заказчик, true).IsFail);
            return заказчик;
        }

        /// <summary>
        /// Builds a purchase planned for today with one specification line of 12.5 per unit and
        /// sets its registry number. The method and the contract may be null.
        /// </summary>
        private int SavePurchase(Заказчик заказчик, string регНомер, bool запросЦен, СпособЗакупки способ = null, Costs.Domain.Контракты.Контракт контракт = null)
        {
            var закупка = new Закупка(способ, заказчик, new ПланированиеЗакупки(DateTime.Today, new СпецификацияЗакупки { Описание = "Перчатки смотровые", ЦенаЗаЕдиницу = 12.5m }));
            закупка.SetРеестровыйНомерЗакупки(регНомер);
            // A purchase saved with a price request is the one the "Запрос цен" register lists, as
            // the first C03 test shows.
            if (запросЦен) закупка.ЗапросЦен = new ЗапросЦен { НаименованиеОбъектаЗакупки = "Перчатки" };
            закупка.Контракт = контракт;
            var saved = new ЗакупкаRemoteService(server.Http).Save(закупка, true);
            // The save's validation errors are formatted into the failure message. The purchase's
            // id is taken from the server's answer.
            Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());
            return saved.Закупка.Id;
        }

        /// <summary>Opens a register from its ribbon item, narrows it to the customer as a user does, returns it with the ids it lists.</summary>
        private static (ЗакупкаDtoDictionaryView view, int[] ids) OpenRegister(ClientShell shell, string ribbonItem, string title, Заказчик заказчик)
        {
            // All registers are of type ЗакупкаDtoDictionaryView, so the register is told apart by
            // its window title after the ribbon click.
            shell.Invoke(() => Click(shell.MainForm, ribbonItem));
            ЗакупкаDtoDictionaryView view = null;
            Assert.True(shell.WaitFor(() => (view = Application.OpenForms.OfType<ЗакупкаDtoDictionaryView>().FirstOrDefault(x => x.Text == title)) != null, TimeSpan.FromSeconds(30)), title);
            // The customer is set in the register's year and customer filter, as a user picks it.
            shell.Invoke(() => view.ГодЗаказчикFilter.Заказчик.Value = заказчик);
            return (view, shell.Invoke(() =>
            {
                // The ids are read on the UI thread in the grid's row order. Each row is cast to
                // IEntity, so a row of another kind would throw.
                var grid = Field<DXGridView>(view, "pGridView").GetGridView();
                return Enumerable.Range(0, grid.RowCount).Select(i => ((global::Mirivex.Domain.IEntity)grid.GetRow(i)).Id).ToArray();
            }));
        }

        [Fact]
        public void C03_register_lists_the_servers_purchases_the_price_request_filter_keeps_its_own_and_the_grid_goes_to_excel()
        {
            var заказчик = AddCustomer("7714000301");
            // The first 44-FZ auction among the server's purchase methods. It becomes the first
            // purchase's method, while the price request purchase gets none.
            var аукцион = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll().First(x => x.Закон == global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44 && x.ТипРазмещения == global::Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион);
            // contracts with suppliers of their own, one with a line of a drug, the other of syringes
            var лекарство = new Costs.Domain.Контракты.СпецификацияКонтракта { Описание = "Парацетамол таблетки 500 мг", ОКПД = "21.20.10.129", КлассификаторКода = КлассификаторКода.ОКПД2, Количество = 100, ЦенаЗаЕдиницу = 50 };
            лекарство.ЛекарственныеПрепараты.Add(new Costs.Domain.ЛекарственныеПрепараты.ЛекарственныйПрепарат4Контракт
            {
                ТорговоеНаименование = "Парацетамол", НаименованиеМНН = "Парацетамол", ЛекарственнаяФорма = "таблетки", ЗначениеДозировки = 500, НомерРегУдостоверения = "ЛП-000301",
                ВладелецРегУдостоверения = "АО «Фарм»", Производитель = "АО «Фарм»", СтранаПроизводителя = new Costs.Domain.Страна { Код = "643", Наименование = "Россия" }, НазваниеУпаковки = "Упаковка",
            });
            var шприцы = new Costs.Domain.Контракты.СпецификацияКонтракта { Описание = "Шприцы 5 мл", ОКПД = "32.50.13.110", КлассификаторКода = КлассификаторКода.ОКПД2, Количество = 1000, ЦенаЗаЕдиницу = 10 };
            // Builds a contract dated today with one supplier, with its INN and KPP, and one
            // specification line.
            Costs.Domain.Контракты.Контракт Контракт(string поставщик, string инн, string кпп, Costs.Domain.Контракты.СпецификацияКонтракта спецификация) =>
                new Costs.Domain.Контракты.Контракт(new Costs.Domain.Контракты.ПоставщикВКонтракте(поставщик) { ИНН = инн, КПП = кпп }, DateTime.Today).AddСпецификация(спецификация);
            // The first purchase is an auction holding the drug contract. The second is a price
            // request with no method, holding the syringes contract.
            var обычная = SavePurchase(заказчик, "0773300002026000301", false, аукцион, Контракт("ООО «Альфа-Фарм»", "7701000301", "770101001", лекарство));
            var запрос = SavePurchase(заказчик, "0773300002026000302", true, null, Контракт("ООО «Бета-Мед»", "7702000302", "770201001", шприцы));
            using (var shell = new ClientShell(server))
            {
                var все = OpenRegister(shell, "извещенияИКонтрактыButtonItem", "Все закупки", заказчик);
                var запросыЦен = OpenRegister(shell, "barButtonItemЗапросЦен", "Запрос цен", заказчик);

                // The reports folder is created, and its existing .xlsx files are recorded, so the
                // export made by this test can be found with Except.
                var reports = global::Mirivex.Clr.DirectoryAndFileUtilities.ReportsPath;
                Directory.CreateDirectory(reports);
                var before = Directory.GetFiles(reports, "*.xlsx");
                // the register of all purchases shown again, the suppliers' INN and KPP and the contracts' codes ticked in its
                // column list, its grid exported as a user does it
                shell.Invoke(() => shell.MainForm.DocumentManager.View.ActivateDocument(все.view));
                // The "Добавить/скрыть столбцы" button shows the column list that the next step
                // ticks.
                shell.Invoke(shell.ToolbarButton(все.view, "Добавить/скрыть столбцы"));
                shell.Invoke(() =>
                {
                    var columns = All(все.view).OfType<CheckedListBox>().Single(x => x.Visible);
                    foreach (var column in new[] { "Информация о поставщике: ИНН поставщика", "Информация о поставщике: КПП поставщика", "Контракт: ОКПД2/КТРУ (Контракт)" })
                        columns.SetItemChecked(columns.Items.Cast<object>().Select(x => x.ToString()).ToList().IndexOf(column), true);
                });
                var grid = shell.Invoke(() => Field<DXGridView>(все.view, "pGridView").GetGridView());
                // Waits until both purchases are in the grid and the first row carries its
                // contract code, before the grid is exported.
                Assert.True(shell.WaitFor(() => grid.RowCount == 2 && ((ЗакупкаDto)grid.GetRow(0)).ОкпдИлиКтруИзКонтракта != null, TimeSpan.FromSeconds(30)), string.Join("\n", shell.UiErrors));
                shell.Invoke(shell.ToolbarButton(все.view, "Выгрузить в Excel", "Экспортировать в Excel для расчетов"));

                // Both purchases are listed, in this order, by "Все закупки". "Запрос цен" lists
                // only the one saved with a price request.
                Assert.Equal(new[] { обычная, запрос }, все.ids);
                Assert.Equal(new[] { запрос }, запросыЦен.ids);
                // the grid's export is named "Отчет…"; other client tests running beside this one write reports to the same folder
                var sheet = Directory.GetFiles(reports, "Отчет*.xlsx").Except(before).Select(f =>
                {
                    using (var file = File.OpenRead(f))
                        return new NPOI.XSSF.UserModel.XSSFWorkbook(file).GetSheetAt(0);
                }).Single(x => Enumerable.Range(0, x.GetRow(0).LastCellNum).Any(i => x.GetRow(0).GetCell(i)?.ToString() == "Дата публикации"));
                // LastRowNum is zero-based, so 2 means rows 0 to 2: the header and one row for
                // each purchase.
                Assert.Equal(2, sheet.LastRowNum); // the header and the two purchases
                // each contract's supplier with its INN and KPP, its codes, and the drug flag of the contract with the drug line alone
                string[] Column(string header)
                {
                    // Finds the column by its header in row 0 (the header must be unique) and
                    // returns the cells of rows 1 and 2. A missing cell reads as null.
                    var i = Enumerable.Range(0, sheet.GetRow(0).LastCellNum).Single(x => sheet.GetRow(0).GetCell(x)?.ToString() == header);
                    return new[] { 1, 2 }.Select(r => sheet.GetRow(r).GetCell(i)?.ToString()).ToArray();
                }
                Assert.Equal(new[] { "ООО «Альфа-Фарм»", "ООО «Бета-Мед»" }, Column("Поставщики"));
                Assert.Equal(new[] { "7701000301", "7702000302" }, Column("ИНН поставщика"));
                Assert.Equal(new[] { "770101001", "770201001" }, Column("КПП поставщика"));
                Assert.Equal(new[] { "21.20.10.129", "32.50.13.110" }, Column("ОКПД2/КТРУ (Контракт)"));
                Assert.Equal(new[] { "Да", "Нет" }, Column("Закупка лек.препаратов"));
                // the method column's filter, opened by a click on its header and closed with its title-bar ×, opens again and filters
                global::Mirivex.Controls.GroupList.Filters.TextColumnFilterForm filter = null;
                // The loop runs twice. The first pass opens the filter with a real click on the
                // header and closes it; the second opens it again and keeps it for filtering.
                for (var reopened = 0; reopened < 2; reopened++)
                {
                    var header = shell.Invoke(() =>
                    {
                        var list = grid.GridControl.Controls.OfType<DataGridView>().Single();
                        // Row index -1 is the header row, so this gets the display rectangle of
                        // the "Способ закупки" header. Its middle is turned into screen
                        // coordinates for the click.
                        var cell = list.GetCellDisplayRectangle(list.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Способ закупки").Index, -1, true);
                        return list.PointToScreen(new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                    });
                    ClientStartExeTests.Xdotool($"mousemove {header.X} {header.Y} click 1");
                    Assert.True(shell.WaitFor(() => (filter = Application.OpenForms.OfType<global::Mirivex.Controls.GroupList.Filters.TextColumnFilterForm>().FirstOrDefault(f => f.Visible)) != null, TimeSpan.FromSeconds(10)), string.Join("\n", shell.UiErrors));
                    if (reopened == 0) shell.Invoke(() => filter.Close());
                }
                shell.Invoke(() =>
                {
                    // "Не указано" is typed into the filter. The wait below expects only the price
                    // request purchase, the one saved with no method, to remain.
                    All(filter).OfType<TextBox>().Single().Text = "Не указано";
                    All(filter).OfType<Button>().Single(b => b.Text == "Применить").PerformClick();
                });
                // The ids are read again on each poll, until the grid holds exactly the price
                // request purchase.
                Assert.True(shell.WaitFor(() => shell.Invoke(() => Enumerable.Range(0, grid.RowCount).Select(i => ((global::Mirivex.Domain.IEntity)grid.GetRow(i)).Id).SequenceEqual(new[] { запрос })), TimeSpan.FromSeconds(10)));
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>Clicks the card's save and answers its questions with OK until <paramref name="saved"/> holds.</summary>
        private static void SaveCard(ClientShell shell, Costs.Forms.Закупки.ЗакупкаEditView card, Func<bool> saved)
        {
            // Each answered question is recorded, so a save that never completes reports which
            // dialogs it raised.
            var questions = new System.Collections.Generic.List<string>();
            // The click is posted because the save can open modal questions. The test thread
            // answers them from its polling loop.
            shell.Post((Action)(() => Field<Button>(card, "simpleButtonSaveЗакупка").PerformClick()));
            Assert.True(shell.WaitFor(() =>
            {
                // Each visible modal form is recorded with its type, title and child texts.
                // Setting its DialogResult to OK then closes it.
                foreach (var q in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    questions.Add(q.GetType().Name + ": " + q.Text + " " + string.Join(" ", q.Controls.Cast<Control>().Select(c => c.Text)));
                    q.DialogResult = DialogResult.OK;
                }
                // saved is checked after every round of answers, so the loop keeps answering until
                // the server shows the save or 40 seconds pass.
                return saved();
            }, TimeSpan.FromSeconds(40)), string.Join("\n", questions.Concat(shell.UiErrors.Select(x => x.ToString()))));
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>A user can see and click the control: whole inside each container up to its window, on top at its
        /// middle, and as high as its font.</summary>
        private static void Reachable(ClientShell shell, Control control, Form window) => shell.Invoke(() =>
        {
            // The control's client area in screen coordinates. Its middle is the point used for
            // the hit test below.
            var bounds = control.RectangleToScreen(control.ClientRectangle);
            // Each ancestor up to the top must hold the control whole; otherwise the message names
            // the container that cuts it off.
            for (var parent = control.Parent; parent != null; parent = parent.Parent)
                Assert.True(MainShellTests.Inside(parent, control), control.Name + " is cut off by " + parent.Name);
            var middle = new System.Drawing.Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            Control top = window;
            // Starting from the window, this goes down through the visible child at the middle
            // point until none is left. The result is the deepest visible control there.
            for (Control next; (next = top.GetChildAtPoint(top.PointToClient(middle), GetChildAtPointSkip.Invisible)) != null;) top = next;
            // The control passes if it, or one of its own children, is on top at its middle. For
            // example, a sibling panel laid over the button's middle fails with "covered by".
            Assert.True(top == control || control.Contains(top), control.Name + " is covered by " + top.Name);
            Assert.True(control.Height >= control.Font.Height, control.Name + " is lower than its text");
        });

        [Fact]
        public void C03_a_purchase_is_added_from_the_register_with_two_customers_in_the_database_for_the_registers_customer()
        {
            // A second customer is added first, so the new card cannot simply take the only
            // customer on the server and has to take the register's.
            AddCustomer("7714000311");
            var заказчик = AddCustomer("7714000312");
            using (var shell = new ClientShell(server))
            {
                var все = OpenRegister(shell, "извещенияИКонтрактыButtonItem", "Все закупки", заказчик);
                // "Добавить" of the register is posted, because the card it opens is awaited on
                // the test thread.
                shell.Post((Action)(() => Click(все.view, "buttonAdd")));
                Costs.Forms.Закупки.ЗакупкаEditView card = null;
                Assert.True(shell.WaitFor(() => (card = Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().FirstOrDefault(f => f.Visible)) != null, TimeSpan.FromSeconds(30)),
                    string.Join("\n", shell.UiErrors));
                // the new purchase is the register's customer's, and its method box shows the method's name
                Assert.Equal(заказчик.Id, shell.Invoke(() => card.Заказчик.Value?.Id));
                var способ = shell.Invoke(() => card.СпособЗакупки.Value);
                Assert.NotNull(способ);
                // The method box's text, trimmed, must equal the method's own ToString.
                Assert.Equal(способ.ToString(), shell.Invoke(() => All(Field<Control>(card, "способРазмещенияComboTreeBox")).OfType<ComboBox>().Single().Text.Trim()));

                // the stage "Планируется", as a user ticks it, then save
                shell.Invoke(() => Field<Costs.Presentation.View.Controls.ЭтапЗакупкиControl>(card, "этапЗакупкиControl").ПланируетсяCheckEdit.Checked = true);
                // The purchase is saved once the server's DTOs show any purchase of this customer
                // in the current year.
                SaveCard(shell, card, () => new ЗакупкаDtoRemoteService(server.Http).GetDtoAll(new ЗакупкаDtoFilter { ЗаказчикId = заказчик.Id }, ЗакупкаDtoProperties.All, DateTime.Now.Year).Any());
                // After the save, no DevExpress wait form may remain visible.
                Assert.False(shell.Invoke(() => Application.OpenForms.OfType<DevExpress.XtraSplashScreen.WaitForm>().Any(f => f.Visible)), "a wait form is left open");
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
            // The auction purchase that this test opens from the register and changes.
            var id = SavePurchase(заказчик, "0773300002026000401", false, аукцион);
            using (var shell = new ClientShell(server))
            {
                var все = OpenRegister(shell, "извещенияИКонтрактыButtonItem", "Все закупки", заказчик);
                // The customer has only this purchase, so "Открыть" opens it.
                Assert.Equal(new[] { id }, все.ids);
                shell.Invoke(shell.ToolbarButton(все.view, "Открыть"));
                Costs.Forms.Закупки.ЗакупкаEditView card = null;
                Assert.True(shell.WaitFor(() => (card = Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().FirstOrDefault()) != null, TimeSpan.FromSeconds(30)));

                // Lot number 3 is the changed field that the server must end up with.
                shell.Invoke(() => card.НомерЛота.Value = 3);
                // the stage "Проводится" ticked, then the conducting date's check box clicked on the "Проведение" tab (a warning
                // that such a notice is not sent to the EIS is answered OK)
                shell.Post((Action)(() => Field<Costs.Presentation.View.Controls.ЭтапЗакупкиControl>(card, "этапЗакупкиControl").ПроведенаCheckEdit.Checked = true));
                shell.Post((Action)(() =>
                {
                    // The picker is found two controls down, through private fields. Its
                    // OnMouseDown is invoked with a left press at x 10, halfway down the picker.
                    var date = All(Field<Control>(Field<Control>(card, "извещениеControl1"), "проведениеЗакупкиControl")).OfType<DateTimePicker>().Single();
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(date, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, date.ClientSize.Height / 2, 0) });
                }));
                // Each poll closes any modal form with OK. The wait ends when the conducting date
                // is today and no modal form remains open.
                Assert.True(shell.WaitFor(() =>
                {
                    foreach (var q in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        q.DialogResult = DialogResult.OK;
                    return card.ДатаПроведения.Value == DateTime.Today && !Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible);
                }, TimeSpan.FromSeconds(10)), string.Join("\n", shell.UiErrors));
                // Records the questions raised during the save, for the failure message.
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
                    // Every poll reads the purchase from the server. The save is done when it
                    // holds lot number 3.
                    return new ЗакупкаRemoteService(server.Http).Get(id).НомерЛота == 3;
                }, TimeSpan.FromSeconds(40)), string.Join("\n", questions.Concat(shell.UiErrors.Select(x => x.ToString()))));

                // reopened from the register: the card shows the saved value, and no wait form is left
                Assert.True(shell.WaitFor(() => card.IsDisposed || !card.Visible, TimeSpan.FromSeconds(30)));
                shell.Invoke(() => Click(все.view, "buttonOpen"));
                Costs.Forms.Закупки.ЗакупкаEditView reopened = null;
                Assert.True(shell.WaitFor(() => (reopened = Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().FirstOrDefault(f => f != card && f.Visible)) != null
                    && reopened.НомерЛота.Value == 3, TimeSpan.FromSeconds(30)), string.Join("\n", shell.UiErrors));
                // the conducting stage was kept with its date
                Assert.True(shell.Invoke(() => Field<Costs.Presentation.View.Controls.ЭтапЗакупкиControl>(reopened, "этапЗакупкиControl").ПроведенаCheckEdit.Checked));
                Assert.Equal(DateTime.Today, shell.Invoke(() => reopened.ДатаПроведения.Value));
                // Waits up to 10 seconds for any wait form to go away before the next screen is
                // driven.
                Assert.True(shell.WaitFor(() => !Application.OpenForms.OfType<DevExpress.XtraSplashScreen.WaitForm>().Any(f => f.Visible), TimeSpan.FromSeconds(10)), "a wait form is left on screen");
                // "О закупке": the "..." beside the registry number, once the number is emptied, asks for it
                shell.Invoke(() => Field<DevExpress.XtraTab.XtraTabControl>(reopened, "mainTabControl").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(reopened, "xtraTabPageИнфоОЗакупке"));
                var номер = Field<DevExpress.XtraEditors.ButtonEdit>(Field<Control>(reopened, "инфоОЗакупкеPageControl1"), "buttonEditРеестровыйНомерЗакупк");
                // The registry number is emptied. The click on the box's inner button is posted,
                // because the message box it shows is modal.
                shell.Invoke(() => номер.EditValue = null);
                shell.Post((Action)All(номер).OfType<Button>().Single().PerformClick);
                Form message = null;
                // The message box is found by its type name, and its text is read from the private
                // field msgbox_text.
                Assert.True(shell.WaitFor(() => (message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm")) != null, TimeSpan.FromSeconds(10)), string.Join("\n", shell.UiErrors));
                Assert.Equal("Для перехода в ЕИС заполните реестровый номер и способ закупки", shell.Invoke(() => message.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(message)));
                shell.Invoke(() => message.Close());

                // the customer opened from the customer list and saved: the register's customer box lists it once
                shell.Invoke(() => MainShellTests.MenuItems(shell.MainForm).First(i => i.Text == "Заказчики").PerformClick());
                Form customers = null;
                // The customer list is found by its window title. Its grid is polled until the
                // customer's row is there, and that row is focused.
                Assert.True(shell.WaitFor(() => (customers = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Организации-заказчики")) != null, TimeSpan.FromSeconds(30)));
                var list = Field<DXGridView>(customers, "pGridView").GetGridView();
                Assert.True(shell.WaitFor(() => Enumerable.Range(0, list.RowCount).Any(i => ((Заказчик)list.GetRow(i)).Id == заказчик.Id), TimeSpan.FromSeconds(30)));
                shell.Invoke(() => list.FocusedRowHandle = Enumerable.Range(0, list.RowCount).First(i => ((Заказчик)list.GetRow(i)).Id == заказчик.Id));
                shell.Post(shell.ToolbarButton(customers, "Открыть"));
                Form editor = null;
                // The customer editor is the visible modal form whose title starts with
                // "Заказчик". It is saved without changes.
                Assert.True(shell.WaitFor(() => (editor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.Text.StartsWith("Заказчик"))) != null, TimeSpan.FromSeconds(30)));
                shell.Post((Action)All(editor).OfType<Button>().First(b => b.Text == "Сохранить").PerformClick);
                Assert.True(shell.WaitFor(() => !editor.Visible, TimeSpan.FromSeconds(30)), string.Join("\n", shell.UiErrors));
                // Counts the customer's name among the items of every ComboBox in the register.
                // Exactly one item is expected, and the failure message lists all of them.
                Assert.True(shell.WaitFor(() => All(все.view).OfType<ComboBox>().Sum(c => c.Items.Cast<object>().Count(x => x.ToString() == заказчик.Наименование)) == 1, TimeSpan.FromSeconds(10)),
                    string.Join(", ", shell.Invoke(() => All(все.view).OfType<ComboBox>().SelectMany(c => c.Items.Cast<object>()).Select(x => x.ToString()))));
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>Waits for the modal dialog of type T that an action posted to the UI thread opens.</summary>
        private static T Modal<T>(ClientShell shell) where T : Form
        {
            T dialog = null;
            // Only a visible form of type T counts. The failure message names the type and lists
            // the UI errors.
            Assert.True(shell.WaitFor(() => (dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, TimeSpan.FromSeconds(30)),
                typeof(T).Name + " " + string.Join("\n", shell.UiErrors));
            return dialog;
        }

        /// <summary>Clicks the dialog's OK (or "Сохранить") and answers its questions with OK until it is closed.</summary>
        private static void Accept(ClientShell shell, Form dialog)
        {
            // The accept button is found by name, "okButton" or "simpleButtonOK", whatever its
            // caption. The click is posted so the polling loop can answer the message boxes it
            // raises.
            shell.Post((Action)(() => All(dialog).OfType<Button>().First(b => b.Name == "okButton" || b.Name == "simpleButtonOK").PerformClick()));
            Assert.True(shell.WaitFor(() =>
            {
                // Only forms whose type is named MessageBoxForm are answered with OK. The loop
                // ends once the dialog itself is hidden.
                foreach (var q in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                    q.DialogResult = DialogResult.OK;
                return !dialog.Visible;
            }, TimeSpan.FromSeconds(30)), dialog.Text + " " + string.Join("\n", shell.UiErrors));
        }

        private static Costs.Forms.Закупки.ЗакупкаEditView OpenCard(ClientShell shell, Заказчик заказчик)
        {
            // The customer has one purchase in the tests that call this, so "buttonOpen" opens
            // that purchase's card.
            var все = OpenRegister(shell, "извещенияИКонтрактыButtonItem", "Все закупки", заказчик);
            shell.Invoke(() => Click(все.view, "buttonOpen"));
            Costs.Forms.Закупки.ЗакупкаEditView card = null;
            Assert.True(shell.WaitFor(() => (card = Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().FirstOrDefault(f => f.Visible)) != null, TimeSpan.FromSeconds(30)),
                string.Join("\n", shell.UiErrors));
            return card;
        }

        [Fact]
        public void C04_the_first_digit_typed_into_the_purchase_code_of_a_card_is_taken_and_the_year_then_sets_the_plan_type()
        {
            var заказчик = AddCustomer("7714000403");
            // The purchase is saved with no method. Only its card's purchase code box is used.
            SavePurchase(заказчик, "0773300002026000403", false);
            using (var shell = new ClientShell(server))
            {
                var card = OpenCard(shell, заказчик);
                // "О закупке": the purchase code box, typed into one character at a time
                shell.Invoke(() => Field<DevExpress.XtraTab.XtraTabControl>(card, "mainTabControl").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(card, "xtraTabPageИнфоОЗакупке"));
                // The ИКЗ box sits on the "О закупке" tab. It must be reachable before anything is
                // typed into it.
                var икз = Field<DevExpress.XtraEditors.TextEdit>(Field<Control>(card, "инфоОЗакупкеPageControl1"), "textEditИКЗ");
                Reachable(shell, икз, card);
                // Two separate posts set the inner mask box's text to "1" and then to "16", the
                // way the box reads after each of two typed characters.
                foreach (var typed in new[] { "1", "16" })
                    shell.Post((Action)(() => икз.MaskBox.Text = typed));
                // the first digit alone is no year yet; the two of 2016 give the plan type of before 2017
                Assert.True(shell.WaitFor(() => card.ИнформацияОбИнтеграцииСООСEditView.ТипПланаГрафика.Value == ТипПланаГрафика.До2017года, TimeSpan.FromSeconds(10)),
                    string.Join("\n", shell.UiErrors));
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>The notice's specification list and payment plan list (value-object lists over a grid) and the execution tab.</summary>
        private static Control SpecificationList(Costs.Forms.Закупки.ЗакупкаEditView card) =>
            Field<Control>(Field<Control>(Field<Control>(card, "извещениеControl1"), "спецификацияЗакупкаTabPageControl1"), "спецификацияЗакупкиListControl");

        /// <summary>
        /// The notice's payment plan list, which is a private field of the notice control.
        /// </summary>
        private static Control PaymentPlanList(Costs.Forms.Закупки.ЗакупкаEditView card) =>
            Field<Control>(Field<Control>(card, "извещениеControl1"), "планОплатыЗакупкиListControl");

        /// <summary>
        /// The execution control of the contract, which is a private field of the card.
        /// </summary>
        private static Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыИсполненияControl Execution(Costs.Forms.Закупки.ЗакупкаEditView card) =>
            Field<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыИсполненияControl>(card, "документыИсполненияControl");

        /// <summary>
        /// The DXGridView that a list control keeps in its private field "dxGridView".
        /// </summary>
        private static DXGridView Grid(Control list) => Field<DXGridView>(list, "dxGridView");

        /// <summary>
        /// addButton is a non-public property of the list, not a field, and it is read as one. Its
        /// click is posted because it opens a modal row editor.
        /// </summary>
        private static void ClickAdd(ClientShell shell, Control list) => shell.Post((Action)(() =>
            ((BarItem)list.GetType().GetProperty("addButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list)).PerformClick()));

        [Fact]
        public void C04_notice_specification_rows_a_payment_plan_on_a_year_and_a_payment_document_are_saved_and_reopened()
        {
            var заказчик = AddCustomer("7714000402");
            var способ = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll().First(x => x.Закон == global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44 && x.ТипРазмещения == global::Mirivex.Domain.Standard_1_2.ТипРазмещения.Аукцион);
            // The contract has no supplier in its constructor. Its supplier is added on the next
            // line, and it has one line with a description only.
            var контракт = new Costs.Domain.Контракты.Контракт(null, DateTime.Today) { НомерДоговора = "К-402/" + DateTime.Today.Year, ВнутреннийНомер = "В-402", Спецификации = { new Costs.Domain.Контракты.СпецификацияКонтракта { Описание = "Перчатки смотровые" } } };
            контракт.Поставщики.Add(new Costs.Domain.Контракты.ПоставщикВКонтракте("ООО «Канцтовары»") { ИНН = "7701234560" });
            // A payment plan row of 41000 for the current year. The card later opens it and types
            // a new sum.
            контракт.ExplicitSpecifiedПланОплаты.Add(new Costs.Domain.ПланыОплат.ПланОплатыКонтракта { Год = DateTime.Today.Year, СуммаВРублях = 41000m });
            var saved = new ЗакупкаRemoteService(server.Http).Save(new Закупка(способ, заказчик, контракт), true);
            Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());
            var id = saved.Закупка.Id;
            using (var shell = new ClientShell(server))
            {
                var card = OpenCard(shell, заказчик);
                // the execution tab repeats the contract's number, date, supplier, its INN and the internal number
                Assert.Equal(new[] { "К-402/" + DateTime.Today.Year, shell.Invoke(() => DateTime.Today.ToShortDateString()), "ООО «Канцтовары»", "7701234560", "В-402" }, shell.Invoke(() =>
                    new[] { "НомерКонтракта", "ДатаКонтракта", "Поставщик", "Инн", "ВнутрНомер" }.Select(x => Field<Control>(card, "textEditИсп" + x).Text).ToArray()));
                // the contract's payment plan row opened and its sum typed anew: with nothing to plan (no specification) "Осталось"
                // is minus the new sum alone, the row's old sum not counted again
                var contractPlan = Field<Control>(Field<Control>(card, "контрактEditControl"), "планОплатыКонтрактаListControl");
                // openButton is a private field of the generic list base type, so it is looked up
                // on that type and read from this list.
                shell.Post((Action)(() => ((BarItem)typeof(DXValueObjectListControl<Costs.Domain.ПланыОплат.ПланОплатыКонтракта>)
                    .GetField("openButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(contractPlan)).PerformClick()));
                var planRow = Modal<Costs.Presentation.View.Editors.ПланОплатыКонтрактаEditView>(shell);
                // The typed sum goes into the CalcEdit's text. The hint below must count only this
                // sum, not the row's old 41000 as well.
                shell.Invoke(() => Field<DevExpress.XtraEditors.CalcEdit>(planRow, "ptbSumRUR").Text = "40000");
                // The expected text is formatted on the UI thread, so it uses the same culture as
                // the hint. In en-US, for example, it reads "Осталось: -40,000.00".
                Assert.Equal("Осталось: " + shell.Invoke(() => (-40000m).ToString("N2")), shell.Invoke(() => Field<Control>(planRow, "restHint").Text));
                // The row editor is closed without being accepted.
                shell.Invoke(() => planRow.Close());
                // the card's head shows the method box and the stage boxes with their captions
                Reachable(shell, Field<Control>(card, "способРазмещенияComboTreeBox"), card);
                var stages = Field<Costs.Presentation.View.Controls.ЭтапЗакупкиControl>(card, "этапЗакупкиControl");
                // Each visible child of the stage control, meaning each stage box and its caption,
                // must be reachable inside the card.
                foreach (var stage in shell.Invoke(() => stages.Controls.Cast<Control>().Where(c => c.Visible).ToList()))
                    Reachable(shell, stage, card);
                // the notice stage, ticked as a user does; its specification gets two rows through the row editor
                shell.Invoke(() => Field<Costs.Presentation.View.Controls.ЭтапЗакупкиControl>(card, "этапЗакупкиControl").ПланируетсяCheckEdit.Checked = true);
                // Two specification rows are entered: 100 at 12.5 and 200 at 5.
                foreach (var (name, quantity, price) in new[] { ("Перчатки смотровые", 100m, 12.5m), ("Маски медицинские", 200m, 5m) })
                {
                    ClickAdd(shell, SpecificationList(card));
                    var row = Modal<Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.СпецификацияЗакупкиView>(shell);
                    // the editor opens with its fields and a captioned OK
                    Reachable(shell, Field<Control>(row, "названиеTextBox"), row);
                    // The accept button is found by its name, and its caption must be "Сохранить".
                    var ok = shell.Invoke(() => All(row).OfType<Button>().First(b => b.Name == "simpleButtonOK"));
                    Reachable(shell, ok, row);
                    Assert.Equal("Сохранить", shell.Invoke(() => ok.Text));
                    shell.Invoke(() =>
                    {
                        row.Описание.Value = name;
                        row.Количество.Value = quantity;
                        row.ЦенаЗаЕдиницу.Value = price;
                        // the unit is chosen from its list by the name it shows
                        var units = All(Field<Control>(row, "единицаИзмеренияLookupControl")).OfType<ComboBox>().Single();
                        // If "Штука" is not among the unit list's items, IndexOf gives -1 and no
                        // unit is selected. The next check then fails.
                        units.SelectedIndex = units.Items.Cast<object>().Select(x => x.ToString()).ToList().IndexOf("Штука");
                    });
                    // the closed box shows the unit's name alone (the list's indent is the list's)
                    Assert.Equal("Штука", shell.Invoke(() => All(Field<Control>(row, "единицаИзмеренияLookupControl")).OfType<ComboBox>().Single().Text));
                    Accept(shell, row);
                }
                // ItemsCount counts the grid's rows after both editors were accepted.
                Assert.Equal(2, shell.Invoke(() => Grid(SpecificationList(card)).ItemsCount));

                // the notice's payment plan on the year (the server's "на год" scheme): one element for the year
                ClickAdd(shell, PaymentPlanList(card));
                var plan = Modal<Costs.Presentation.View.Editors.ПланОплатыЗакупкиView>(shell);
                // One element of 2250 for the whole year: the part of the year is НеДефинировано,
                // which is the value the year column is captioned by.
                shell.Invoke(() => plan.СуммыПоПериодам.Value = new System.Collections.Generic.List<ЭлементЛимита> { new ЭлементЛимита(2250m, global::Mirivex.Domain.Standard.Периоды.ЧастьГода.НеДефинировано) });
                Accept(shell, plan);
                Assert.Equal(2250m, shell.Invoke(() => PaymentPlanCell(PaymentPlanList(card))));

                // two payment documents on the execution tab of the contract, which has no execution record yet
                foreach (var (name, number) in new[] { ("Платежное поручение", "512"), ("Счет на оплату", "513") })
                {
                    // "barButtonItemОплата" lives in the execution control's private grid. The
                    // payment document editor it opens is modal, so the click is posted.
                    shell.Post((Action)(() => Field<BarItem>(Field<Control>(Execution(card), "grid"), "barButtonItemОплата").PerformClick()));
                    var payment = Modal<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ОплатаViewModelView>(shell);
                    shell.Invoke(() =>
                    {
                        payment.НазваниеДокумента.Value = name;
                        payment.НомерДокумента.Value = number;
                    });
                    // the sum typed in: the letters among its digits are refused
                    var sum = Field<Control>(payment, "фактическиОплаченоDecimalTextBox");
                    // A point one third across the sum box and halfway down it, in screen
                    // coordinates, where the real click lands.
                    var box = shell.Invoke(() => sum.PointToScreen(new System.Drawing.Point(sum.Width / 3, sum.Height / 2)));
                    ClientStartExeTests.Xdotool($"mousemove {box.X} {box.Y} click 1");
                    ClientStartExeTests.Xdotool("key ctrl+a");
                    // "22abc50" is typed as real key presses after Ctrl+A selects the old text.
                    ClientStartExeTests.Xdotool("type 22abc50");
                    // The letters are refused and the digits kept: "22" and "50" give the text
                    // "2250" and the value 2250.
                    Assert.Equal((2250m, "2250"), shell.Invoke(() => (payment.ФактическиОплачено.Value, All(sum).OfType<TextBox>().Single().Text)));
                    // its Сохранить is not covered by the execution box beside it
                    Reachable(shell, shell.Invoke(() => All(payment).OfType<Button>().First(b => b.Name == "okButton")), payment);
                    Accept(shell, payment);
                }
                // the next payment document: a click into its empty name lists both earlier names, the newest first; Down and Return take the other
                shell.Post((Action)(() => Field<BarItem>(Field<Control>(Execution(card), "grid"), "barButtonItemОплата").PerformClick()));
                var next = Modal<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ОплатаViewModelView>(shell);
                // The name box and its autocomplete control, both private fields of the new
                // payment editor.
                var nameBox = Field<Control>(next, "названиеДокументаTextEdit");
                var suggestions = Field<global::Mirivex.Controls.AutoComplete.AutoCompleteControl>(next, "autoCompleteControl");
                var at = shell.Invoke(() => nameBox.PointToScreen(new System.Drawing.Point(nameBox.Width / 2, nameBox.Height / 2)));
                ClientStartExeTests.Xdotool($"mousemove {at.X} {at.Y} click 1");
                Assert.True(shell.WaitFor(() => shell.Invoke(() => suggestions.IsPopupOpen), TimeSpan.FromSeconds(10)), string.Join("\n", shell.UiErrors));
                var list = shell.Invoke(() => All(suggestions).OfType<DataGridView>().Single());
                // The popup lists the two earlier names, the one entered last first, and both rows
                // are fully displayed.
                Assert.Equal(("Счет на оплату, Платежное поручение", 2), shell.Invoke(() => (string.Join(", ", list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)), list.DisplayedRowCount(false))));
                ClientStartExeTests.Xdotool("key Down");
                ClientStartExeTests.Xdotool("key Return");
                // Down and Return take the second entry, "Платежное поручение", and close the
                // popup.
                Assert.Equal(("Платежное поручение", false), shell.Invoke(() => (nameBox.Text, suggestions.IsPopupOpen)));
                // The third payment document is cancelled. The failure message lists the visible
                // forms that are still open.
                shell.Post((Action)(() => All(next).OfType<Button>().First(b => b.Text == "Отмена").PerformClick()));
                Assert.True(shell.WaitFor(() => !next.Visible, TimeSpan.FromSeconds(30)), string.Join(" ", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.Text)));
                // "Отправить в ЕИС" of the execution grid: the licence check refuses the send (no licence here)
                shell.Post((Action)(() => Field<BarItem>(Field<Control>(Execution(card), "grid"), "barButtonItemВЕис").PerformClick()));
                // The dialog is found and closed inside a single UI thread call.
                shell.Invoke(() => Modal<Costs.Presentation.View.Dialogs.ExportForbiddenDialog>(shell).Close());

                // the contract line's country of origin ticked in its box's list (the row's tick box) and taken with ОК
                shell.Invoke(() => Field<DevExpress.XtraTab.XtraTabControl>(card, "mainTabControl").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(card, "контрактTabPage"));
                // "Открыть" on the contract's specification list opens its only line in a modal
                // editor.
                shell.Post(shell.ToolbarButton(Field<Control>(Field<Control>(card, "контрактEditControl"), "спецификацияКонтрактаListControl1"), "Открыть"));
                var line = Modal<Costs.Presentation.View.Editors.СпецификацияКонтрактаEditView>(shell);
                var countries = Field<Costs.Controls.MultiselectSearchableLookup>(line, "multiselectSearchableLookupСтраныПроизводителей");
                // The popup is shown first, so its grid exists when the tick is clicked.
                shell.Invoke(() => countries.ShowPopup());
                shell.Invoke(() =>
                {
                    var grid = All(countries.GridControl).OfType<DataGridView>().Single();
                    // The row index is taken from the popup's gridView1, where the name column
                    // shows "Российская Федерация", and is then used for the DataGridView's tick
                    // cell in column 0.
                    var russia = Enumerable.Range(0, countries.gridView1.RowCount).First(i => countries.gridView1.GetRowCellDisplayText(i, "Наименование") == "Российская Федерация");
                    var tick = grid.GetCellDisplayRectangle(0, russia, false);
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, tick.X + tick.Width / 2, tick.Y + tick.Height / 2, 0) });
                });
                // "buttonOk" of the popup takes the ticked countries. The wait below expects the
                // box to show exactly the one country.
                shell.Post((Action)(() => All(countries.Properties.PopupControl).OfType<Button>().First(b => b.Name == "buttonOk").PerformClick()));
                Assert.True(shell.WaitFor(() => countries.Text == "Российская Федерация", TimeSpan.FromSeconds(10)), countries.Text);
                // its ОКПД2 through the button beside the code: the chooser (44-FZ columns for the auction), a code found by a search, "Выбрать"
                shell.Post((Action)(() => Field<Button>(Field<Control>(Field<Control>(line, "классификаторКодаSwitchControl"), "классификаторSelectSingleControlOkpd2"), "lookupButton").PerformClick()));
                var okpd2 = Modal<Costs.Tools.ОКПД2View>(shell);
                var tree = shell.Invoke(() => All(okpd2).OfType<DevExpress.XtraTreeList.TreeList>().Single());
                shell.Invoke(() => okpd2.SearchText = "бумага");
                DevExpress.XtraTreeList.Nodes.TreeListNode found = null;
                // The node text is lowered and searched for "бумага". The first match is taken.
                Assert.True(shell.WaitFor(() => (found = tree.GetNodeList().FirstOrDefault(n => n.GetDisplayText(tree.Columns[0]).ToLower().Contains("бумага"))) != null, TimeSpan.FromSeconds(30)));
                // The code is the node text up to its first space. For example, a display text "X
                // Y Z" gives "X".
                var код = shell.Invoke(() => { tree.FocusedNode = found; return found.GetDisplayText(tree.Columns[0]).Split(' ')[0]; });
                shell.Post((Action)(() => All(okpd2).OfType<Button>().First(b => b.Text == "Выбрать").PerformClick()));
                // The line is accepted only after its ОКПД2 equals the code that was chosen.
                Assert.True(shell.WaitFor(() => line.ОКПД2.Value == код, TimeSpan.FromSeconds(30)), string.Join("\n", shell.UiErrors));
                Accept(shell, line);
                // and a second line added with "Добавить"
                shell.Post(shell.ToolbarButton(Field<Control>(Field<Control>(card, "контрактEditControl"), "спецификацияКонтрактаListControl1"), "Добавить"));
                var line2 = Modal<Costs.Presentation.View.Editors.СпецификацияКонтрактаEditView>(shell);
                shell.Invoke(() => line2.Описание.Value = "Маски медицинские");
                Accept(shell, line2);
                var lines = Grid(Field<Control>(Field<Control>(card, "контрактEditControl"), "спецификацияКонтрактаListControl1")).GetGridView();
                // The country column is found by its caption starting with "Страна". Row 0 is the
                // line edited above.
                Assert.Equal("Российская Федерация", shell.Invoke(() => lines.GetRowCellDisplayText(0, lines.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().First(c => c.Caption.StartsWith("Страна")))));

                // the save is done once its warnings are answered: both lines stored, the first with its country
                SaveCard(shell, card, () => new ЗакупкаRemoteService(server.Http).Get(id).Контракт.Спецификации.Count(x => x.СтраныПроизводителяТовара.Any(y => y.Наименование == "Российская Федерация") || x.Описание == "Маски медицинские") == 2);
                var закупка = new ЗакупкаRemoteService(server.Http).Get(id);
                // The notice's specification rows, sorted by description so the stored order does
                // not matter.
                Assert.Equal(new[] { "Маски медицинские", "Перчатки смотровые" }, закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации.Select(x => x.Описание).OrderBy(x => x));
                Assert.Equal(2250m, закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Single().ОбщаяСумма);
                Assert.Equal(код, закупка.Контракт.Спецификации.Single(x => x.Описание == "Перчатки смотровые").ОКПД);
                // Looks for document "512" among the payment documents of all execution records.
                // Its paid sum must be 2250.
                Assert.Equal(2250m, закупка.Контракт.ИнформацияОбИсполнении.SelectMany(x => x.ДокументыОбОплате).Single(x => x.НомерДокумента == "512").ФактическиОплачено);
                // the saved card closes without asking
                shell.Post((Action)(() => card.Close()));
                // Waits for the card to close. The failure message lists the titles of the visible
                // forms, which shows any dialog still open.
                Assert.True(shell.WaitFor(() => !card.Visible, TimeSpan.FromSeconds(30)), string.Join(" ", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.Text)));

                // reopened, the card shows all of it
                card = OpenCard(shell, заказчик);
                // The reopened card must show the saved rows. This proves they were loaded back
                // from the server and are not left over from the first card.
                Assert.Equal(2, shell.Invoke(() => Grid(SpecificationList(card)).ItemsCount));
                Assert.Equal(2250m, shell.Invoke(() => PaymentPlanCell(PaymentPlanList(card))));
                lines = Grid(Field<Control>(Field<Control>(card, "контрактEditControl"), "спецификацияКонтрактаListControl1")).GetGridView();
                Assert.Equal(("Российская Федерация", 2), shell.Invoke(() => (lines.GetRowCellDisplayText(0, lines.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().First(c => c.Caption.StartsWith("Страна"))), lines.RowCount)));
                // The contract grid's "ОКПД2/КТРУ" column shows the chosen code in row 0.
                Assert.Equal(код, shell.Invoke(() => lines.GetRowCellDisplayText(0, lines.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().First(c => c.Caption == "ОКПД2/КТРУ"))));
                // Lists the numbers of all payment documents across the execution records, in the
                // data source's order.
                Assert.Equal(new[] { "512", "513" }, shell.Invoke(() => Execution(card).ИнформацияОбИсполненииDataSource.Value.SelectMany(x => x.ДокументыОбОплате).Select(x => x.НомерДокумента).ToArray()));
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>The text the payment plan grid shows in its year column ("на год": the column of the year's one element).</summary>
        private static decimal PaymentPlanCell(Control list)
        {
            var view = Grid(list).GetGridView();
            // The year column is the one whose caption equals the description of НеДефинировано,
            // compared ignoring case.
            var column = view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => string.Equals(c.Caption, global::Mirivex.Domain.Standard.Периоды.ЧастьГода.НеДефинировано.GetDescription(), StringComparison.OrdinalIgnoreCase));
            // Parses the cell's display text in the current culture. For example, "2,250.00" in
            // en-US gives 2250.
            return decimal.Parse(view.GetRowCellDisplayText(0, column), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture);
        }

        [Fact]
        public void C05_procurement_created_from_a_plan_schedule_position_carries_the_positions_data_and_saves()
        {
            // This customer has a registry number, which the EIS plan load below is given.
            var заказчик = AddCustomer("7714510320", "07731000000");
            var год = DateTime.Now.Year; // the chooser lists the current year's positions
            // the year's plan-schedule as Планирование ▸ План-график ▸ "Загрузить из ЕИС" loads it from the EIS, saved
            var планы = new TenderPlan20RemoteService(server.Http);
            // Single expects exactly one loaded plan of the current year. The customer is set on
            // it before it is added to the server.
            var план = планы.GetEISTenderPlans(заказчик).Single(x => x.Год == год);
            план.Заказчик = заказчик;
            Assert.False(планы.Add(план, true).IsFail);
            // Position number 1 is the one picked in the chooser. Its ИКЗ and registry number are
            // compared with the new purchase.
            var позиция = план.Позиции.Single(x => x.Номер == 1);
            var икз = позиция.Икз;
            // A local copy of the tree walk, shadowing the class's All inside this test.
            System.Collections.Generic.IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
            // the register's customer filter on another customer: the purchase is the position's customer's
            var другой = AddCustomer("7714510321");
            using (var shell = new ClientShell(server))
            {
                var все = OpenRegister(shell, "извещенияИКонтрактыButtonItem", "Все закупки", другой);
                // the register's "Создать из ПГ" opens the chooser modally
                shell.Post((Action)(() => Field<BarItem>(все.view, "создатьИзПг").PerformClick()));
                Form chooser = null;
                // The chooser is found by its type name among the visible forms.
                Assert.True(shell.WaitFor(() => (chooser = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ВыборПпгДляСозданияЗакупкиListView" && f.Visible)) != null, TimeSpan.FromSeconds(30)),
                    string.Join("\n", shell.UiErrors));
                shell.Invoke(() =>
                {
                    var grid = All(chooser).OfType<DataGridView>().Single();
                    // The row is matched on the raw cell value equalling the position's name.
                    // Single fails if that name is missing or appears more than once.
                    var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, позиция.НаименованиеОбъектаЗакупки)));
                    grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    row.Selected = true;
                    All(chooser).OfType<Button>().Single(b => b.Text == "Выбрать").PerformClick();
                });
                Costs.Forms.Закупки.ЗакупкаEditView card = null;
                Assert.True(shell.WaitFor(() => (card = Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().FirstOrDefault()) != null, TimeSpan.FromSeconds(30)),
                    string.Join("\n", shell.UiErrors));
                // The expected purchase code is the position's ИКЗ with the three characters at
                // indexes 26 to 28 replaced by "001". Everything else is kept, so the ИКЗ must be
                // at least 29 characters long.
                var икзЗакупки = икз.Substring(0, 26) + "001" + икз.Substring(29);
                Assert.Equal(икзЗакупки, shell.Invoke(() => card.ИКЗ.Value));
                // the customer box shows the card's customer (its list is filled after the value is set)
                string shown = null;
                // The wait's result is ignored. The Assert.Equal below reports the text last seen
                // if it never matched.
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
                    // Looks for this customer's purchases of the year. FirstOrDefault gives 0
                    // while there are none, and the loop then keeps answering and polling.
                    var id = new ЗакупкаDtoRemoteService(server.Http).GetDtoAll(new ЗакупкаDtoFilter { ЗаказчикId = заказчик.Id }, ЗакупкаDtoProperties.All, год).Select(x => x.Id).FirstOrDefault();
                    return id != 0 && (saved = service.Get(id)) != null;
                }, TimeSpan.FromSeconds(40)), string.Join("\n", questions.Concat(shell.UiErrors.Select(x => x.ToString()))));
                Assert.Equal(позиция.НаименованиеОбъектаЗакупки, saved.ExplicitSpecifiedПланированиеЗакупки.Название);
                Assert.Equal(икзЗакупки, saved.ИнформацияОбИнтеграцииСООС.ИКЗ);
                // The new purchase's plan-schedule position number must equal the registry number
                // of the position it was created from.
                Assert.Equal(позиция.РеестровыйНомер, saved.ИнформацияОбИнтеграцииСООС.НомерПозицииВПланГрафике);
                Assert.Equal("Электронный аукцион", saved.СпособЗакупки?.Наименование);
                // The yearly amounts of all payment plans are added up and compared with what the
                // position plans to pay in the year.
                Assert.Equal(позиция.GetЗапланированоВыплатитьВГоду(год), saved.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Sum(x => x.MonthlyAmount.GetYearAmount()));
                Assert.Empty(shell.UiErrors);
            }
            // the year's plan-schedule goes again: the chooser lists every customer's positions of the year
            планы.Delete(план.Id);
        }

        /// <summary>The entries a user sees in the drop-down of the toolbar button <paramref name="text"/> on <paramref name="screen"/>.</summary>
        private static string[] DropDownEntries(ClientShell shell, Control screen, string text) => shell.Invoke(() =>
        {
            // The first available drop-down button with that text on any visible tool strip.
            var button = All(screen).OfType<ToolStrip>().Where(s => s.Visible).SelectMany(s => s.Items.Cast<ToolStripItem>()).OfType<ToolStripDropDownItem>().First(i => i.Text == text && i.Available);
            // The drop-down is opened, as a user opens it, before the available entries are read.
            // It is then hidden again.
            button.ShowDropDown();
            var entries = button.DropDownItems.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray();
            button.HideDropDown();
            return entries;
        });

        [Fact]
        public void C03_under_44fz_alone_the_direct_contracts_register_offers_no_223_report_and_no_repeat_placement()
        {
            var заказчик = AddCustomer("7714000321");
            using (var shell = new ClientShell(server))
            {
                // The law stored on the server must be 44-FZ. The C12 purchase plan test restores
                // it in its finally block.
                Assert.Equal(global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44, new Costs.Infrastructure.Настройки.ModuleSettings(shell.ServiceFactory.GetKeyValueStorage()).ИспользуемыйЗакон);
                var прямые = OpenRegister(shell, "barButtonItemПрямыеДоговоры", "Прямые договоры", заказчик);
                var отчеты = DropDownEntries(shell, прямые.view, "Отчеты");
                Assert.Contains("Пост-отчет по закупкам малого объема", отчеты);
                Assert.DoesNotContain("Ежемесячный отчет по 223-ФЗ", отчеты);
                var добавить = DropDownEntries(shell, прямые.view, "Добавить");
                Assert.DoesNotContain("Повторное размещение", добавить);
                Assert.DoesNotContain("Контракт до 600 тыс.", добавить);
                var все = OpenRegister(shell, "извещенияИКонтрактыButtonItem", "Все закупки", заказчик);
                // The "Все закупки" register must not have an available "Отчеты" item on any
                // visible tool strip.
                Assert.False(shell.Invoke(() => All(все.view).OfType<ToolStrip>().Where(s => s.Visible).SelectMany(s => s.Items.Cast<ToolStripItem>()).Any(i => i.Text == "Отчеты" && i.Available)));
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C05_with_no_plan_schedule_position_of_the_year_the_command_opens_a_notice_bound_to_no_position()
        {
            // A fresh customer with no plan-schedule of the year, so the command has no position
            // to offer.
            var заказчик = AddCustomer("7714000502");
            using (var shell = new ClientShell(server))
            {
                var все = OpenRegister(shell, "извещенияИКонтрактыButtonItem", "Все закупки", заказчик);
                shell.Post((Action)(() => Field<BarItem>(все.view, "создатьИзПг").PerformClick()));
                Costs.Forms.Закупки.ЗакупкаEditView card = null;
                // The card opens straight away. The next check shows that no chooser came before
                // it.
                Assert.True(shell.WaitFor(() => (card = Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().FirstOrDefault()) != null, TimeSpan.FromSeconds(30)),
                    string.Join("\n", shell.UiErrors));

                // no chooser was shown: the card is a notice of no plan-schedule position
                Assert.DoesNotContain(shell.Invoke(() => Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name).ToList()), x => x == "ВыборПпгДляСозданияЗакупкиListView");
                // The card is a notice: the planning tab is shown, the contract tab is hidden, and
                // no plan-schedule position number is set.
                Assert.True(shell.Invoke(() => card.ПланированиеTabVisibleValueSource.Value));
                Assert.False(shell.Invoke(() => card.КонтрактTabVisibleValueSource.Value));
                Assert.True(string.IsNullOrEmpty(shell.Invoke(() => card.НомерПозицииВПланГрафике.Value)));
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
