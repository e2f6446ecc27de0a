/*
 * Drives the client's planning screens against the shared in-process server: the 44-FZ
 * plan-schedule list and editor, the 223-FZ purchase plan list and editor, and the print forms of
 * both. Each test seeds data through the shell's service factory or remote settings storage, opens
 * a list from the ribbon or the UI factory, and then walks the forms the way a user does. The
 * static helpers search the open forms' control trees, select grid rows, press toolbar buttons and
 * wait for the next form, so they must be called in the user's order: list, customer chooser, plan
 * editor, position editor, save, reopen. Waits give up after a fixed number of seconds, and their
 * failure messages carry the shell's UI errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.ПГ20;
using Costs.Domain.ПЗ223;
using Costs.ClientApi.Core.ServerInteraction.Services;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.ПланГрафик;
using Costs.Presentation.Forms.ПланЗакупок223Forms;
using Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции;
using Costs.Presentation.View.Dictionary;
using DevExpress.XtraBars;
using Mirivex.Domain.Standard_1_2;
using Costs.Presentation.Forms.ПланГрафик20.ПланГрафикЗакупокList;
using Costs.Presentation.Forms.ПланЗакупок223Forms.ПланЗакупок223List;
using Costs.Tests.Server;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>
    /// Planning jobs behind the licence check (<see cref="ClientShell"/>): plan-schedule 44-FZ (C11), purchase plan 223-FZ (C12).
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class PlansTests
    {
        /// <summary>
        /// The fixture of the server collection. xUnit shares it across the collection's test
        /// classes and does not run those classes in parallel. Each test builds its own ClientShell
        /// on top of it.
        /// </summary>
        private readonly ServerFixture server;
        public PlansTests(ServerFixture server) => this.server = server;

        /// <summary>
        /// Reads an instance field, public or not, by its exact name through reflection. If no
        /// field has that name, GetField returns null and the call throws a NullReferenceException.
        /// If the value is of another type, the cast throws.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(owner);

        /// <summary>
        /// Returns every descendant of root, depth first, with each control before its children;
        /// root itself is left out. For example, a form holding panel P, which holds button B,
        /// yields P and then B.
        /// </summary>
        private static IEnumerable<Control> All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Runs on the UI thread and looks across all open forms, each form first and then its
        /// descendants, for the first control of type T. It returns null if there is none, which
        /// lets callers poll it inside WaitFor.
        /// </summary>
        private static T Open<T>(ClientShell shell) where T : Control =>
            shell.Invoke(() => Application.OpenForms.Cast<Form>().ToList().SelectMany(f => new[] { (Control)f }.Concat(All(f))).OfType<T>().FirstOrDefault());

        /// <summary>
        /// Waits up to 30 seconds for any grid under view to have rows, then makes row 0 current
        /// and selected on the UI thread. A visible cell is chosen because DataGridView refuses to
        /// make a cell of a hidden column current.
        /// </summary>
        private static void SelectFirstRow(ClientShell shell, Control view)
        {
            Assert.True(shell.WaitFor(() => All(view).OfType<DataGridView>().Any(g => g.Rows.Count > 0), TimeSpan.FromSeconds(30)));
            shell.Invoke(() =>
            {
                var grid = All(view).OfType<DataGridView>().First(g => g.Rows.Count > 0);
                grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                grid.Rows[0].Selected = true;
            });
        }

        /// <summary>Two customers, so that adding a plan asks which; the first (with the ИКУ a position's ИКЗ is made of) is returned.</summary>
        private static Заказчик TwoCustomers(ClientShell shell, string name, string инн)
        {
            // The two customers share an INN. The first one gets an ИКУ made of "3", the INN and
            // its KPP. The branch has no ИКУ and a different KPP.
            var service = shell.ServiceFactory.GetЗаказчикService();
            service.Add(new Заказчик(name) { ИНН = инн, КПП = "770101001", ИКУ = "3" + инн + "770101001" }, true);
            service.Add(new Заказчик(name + " (филиал)") { ИНН = инн, КПП = "770102001" }, true);
            // Single matches only the first customer, because the branch's name carries a suffix.
            // It throws if a customer of the same name already exists on the server.
            return service.GetAll().Single(z => z.Наименование == name);
        }

        private static T Shown<T>(ClientShell shell) where T : Form
        {
            // The predicate assigns the form while it polls, so the form is ready to return once
            // the wait succeeds. Only a visible form counts.
            T form = null;
            Assert.True(shell.WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, TimeSpan.FromSeconds(30)),
                typeof(T).Name + " did not open: " + string.Join("\n", shell.UiErrors));
            return form;
        }

        /// <summary>The row of a grid of <paramref name="view"/> with a cell showing <paramref name="text"/>.</summary>
        private static DataGridViewRow Row(Control view, string text) => All(view).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>())
            .FirstOrDefault(r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.FormattedValue, text)));

        /// <summary>The list's "Добавить", then the customer chooser: the customer's row and "Выбрать".</summary>
        private static void AddForCustomer(ClientShell shell, Control list, Заказчик заказчик)
        {
            // The click is posted so the test thread goes on to wait for the customer chooser that
            // the click opens.
            shell.Post(shell.ToolbarButton(list, "Добавить"));
            var chooser = Shown<ЗаказчикDictionaryView>(shell);
            shell.Invoke(() =>
            {
                // Row matches the customer's name against formatted cell values. If the chooser
                // does not show it, row is null and the next line throws.
                var row = Row(chooser, заказчик.Наименование);
                row.DataGridView.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                row.Selected = true;
            });
            // "Выбрать" on the chooser hands the selected customer to the new plan. Callers then
            // wait for the plan editor.
            shell.Post(shell.ToolbarButton(chooser, "Выбрать"));
        }

        /// <summary>
        /// A key pressed in <paramref name="control"/> as the message loop hands it on: the command and dialog keys first, then
        /// the control's own key handling.
        /// </summary>
        private static void Key(Control control, Keys key)
        {
            // The control is focused first so the key reaches it the way a real key press would.
            control.Focus();
            // Builds a WM_KEYDOWN message whose wParam is the key code and whose lParam is zero.
            var down = Message.Create(control.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)key, IntPtr.Zero);
            // PreProcessControlMessage runs the command and dialog key processing. Only if it
            // reports the message as unprocessed is the protected WndProc called through
            // reflection, so a key that a command handler has already taken is not handled twice.
            if (control.PreProcessControlMessage(ref down) != PreProcessControlState.MessageProcessed)
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { down });
        }

        /// <summary>A position added from the editor's position list (its "Добавить", or Insert in its grid): its editor opens modally, is filled and saved.</summary>
        private static void AddPosition<TEditor>(ClientShell shell, Form editor, Action<TEditor> fill, bool insertKey = false, string entry = null, string окпд2 = null) where TEditor : Form
        {
            // the editor's "Позиции" tab first, as a click on its header
            var positions = shell.Invoke(() =>
            {
                // Selects the "Позиции" page of every TabControl in the editor that has one. If
                // there are none, nothing changes.
                foreach (var tabs in All(editor).OfType<TabControl>())
                    foreach (var page in tabs.TabPages.Cast<TabPage>().Where(p => p.Text == "Позиции"))
                        tabs.SelectedTab = page;
                // The position list is recognised by its type name's prefix. First throws if the
                // editor has no such control.
                return All(editor).First(c => c.GetType().Name.StartsWith("ПозицииПлан"));
            });
            // With insertKey set, Insert is posted to the first visible grid of the position list.
            // Otherwise the list's "Добавить" toolbar button is used, with entry passed on to
            // ToolbarButton; the C12 test passes "Добавить копию" there.
            if (insertKey)
                shell.Post((Action)(() => Key(All(positions).OfType<DataGridView>().First(g => g.Visible), Keys.Insert)));
            else
                shell.Post(shell.ToolbarButton(positions, "Добавить", entry));
            // Shown returns the first visible editor of type TEditor. The plan editor stays open
            // underneath it.
            var position = Shown<TEditor>(shell);
            // The captions are checked before any field is filled, on the layout the position
            // editor opens with.
            CaptionsBesideFields(shell, position);
            shell.Invoke(() => fill(position));
            // The ОКПД2 search runs after fill, so the chosen code is added to a position that
            // already has its name.
            if (окпд2 != null)
                SearchОкпд2(shell, position, окпд2);
            // "Сохранить" is clicked through a posted action, and the test then waits until the
            // position editor is hidden or disposed. If it stays open, the test fails after 30
            // seconds with the UI errors.
            shell.Post((Action)(() => All(position).OfType<Button>().First(b => b.Text == "Сохранить").PerformClick()));
            Assert.True(shell.WaitFor(() => !position.Visible || position.IsDisposed, TimeSpan.FromSeconds(30)), string.Join("\n", shell.UiErrors));
        }

        /// <summary>
        /// The position's ОКПД2 tab, its "Добавить": the chooser, <paramref name="text"/> typed into its search box, the
        /// first code found and "Выбрать"; the position then holds one code and no wait form is left on screen.
        /// </summary>
        private static void SearchОкпд2(ClientShell shell, Form position, string text)
        {
            // Switches the position's tab control to the ОКПД2 page. The page's parent is cast to
            // TabControl, so the page must sit directly in one.
            var page = shell.Invoke(() =>
            {
                var tab = All(position).OfType<TabPage>().First(p => p.Text == "ОКПД2");
                ((TabControl)tab.Parent).SelectedTab = tab;
                return tab;
            });
            shell.Post(shell.ToolbarButton(page, "Добавить"));
            Costs.Tools.ОКПД2View view = null;
            // The chooser is found with Open, which takes any control of the type, not only a
            // top-level form.
            Assert.True(shell.WaitFor(() => (view = Open<Costs.Tools.ОКПД2View>(shell)) != null, TimeSpan.FromSeconds(30)));
            var tree = shell.Invoke(() => All(view).OfType<DevExpress.XtraTreeList.TreeList>().Single());
            // Setting SearchText starts the search. The loop below polls the tree for the nodes it
            // finds.
            shell.Invoke(() => view.SearchText = text);
            DevExpress.XtraTreeList.Nodes.TreeListNode found = null;
            // Only the node's text is lowered, so text must already be in lower case. For example,
            // "бумага" matches a node showing "Бумага газетная", but "Бумага" would match nothing.
            Assert.True(shell.WaitFor(() => (found = tree.GetNodeList().FirstOrDefault(n => n.GetDisplayText(tree.Columns[0]).ToLower().Contains(text))) != null, TimeSpan.FromSeconds(30)));
            // the found row shows its text without the markup that bolds the match
            Assert.DoesNotContain("<b>", shell.Invoke(() => found.GetDisplayText(tree.Columns[0])));
            // Focusing the node is what "Выбрать" takes as the chosen code.
            shell.Invoke(() => tree.FocusedNode = found);
            shell.Post((Action)(() => All(view).OfType<Button>().First(b => b.Text == "Выбрать").PerformClick()));
            // The wait passes only when the ОКПД2 page's grids hold exactly one row in all and no
            // DevExpress wait form is visible.
            Assert.True(shell.WaitFor(() => All(page).OfType<DataGridView>().Sum(g => g.Rows.Count) == 1 && !WaitFormLeft(shell), TimeSpan.FromSeconds(30)),
                "no code chosen, or a wait form left: " + string.Join("\n", shell.UiErrors));
        }

        /// <summary>The plan saved from its editor, then opened again from the list (the customer's row and "Открыть"): the reopened editor.</summary>
        private static TEditor SaveAndReopen<TEditor>(ClientShell shell, TEditor editor, Control list, Заказчик заказчик, Func<bool> saved) where TEditor : Form
        {
            // The save is posted, and then three things are awaited in turn: the server shows the
            // plan through saved (up to 40 seconds), the editor closes, and the list shows the
            // customer's row.
            shell.Post((Action)(() => All(editor).OfType<Button>().First(b => b.Text == "Сохранить").PerformClick()));
            Assert.True(shell.WaitFor(saved, TimeSpan.FromSeconds(40)), "not saved: " + string.Join("\n", shell.UiErrors));
            Assert.True(shell.WaitFor(() => editor.IsDisposed || !editor.Visible, TimeSpan.FromSeconds(30)));
            Assert.True(shell.WaitFor(() => Row(list, заказчик.Наименование) != null, TimeSpan.FromSeconds(30)));
            shell.Invoke(() =>
            {
                // The list's row for the customer is selected with a visible current cell, so
                // "Открыть" acts on that row.
                var row = Row(list, заказчик.Наименование);
                row.DataGridView.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                row.Selected = true;
            });
            shell.Post(shell.ToolbarButton(list, "Открыть"));
            // The old editor is already hidden or disposed at this point, so the first visible
            // TEditor that Shown finds is the reopened one.
            return Shown<TEditor>(shell);
        }

        /// <summary>Each field of the editor's two-column tables has its caption beside it, on its own row.</summary>
        private static void CaptionsBesideFields(ClientShell shell, Form editor) => shell.Invoke(() =>
        {
            // Only visible tables with two columns are checked. NotEmpty makes an editor with no
            // such table fail instead of passing unchecked.
            var tables = All(editor).OfType<TableLayoutPanel>().Where(t => t.Visible && t.ColumnCount == 2).ToList();
            Assert.NotEmpty(tables);
            foreach (var table in tables)
                foreach (var field in table.Controls.Cast<Control>().Where(c => c.Visible && !(c is DevExpress.XtraEditors.LabelControl)))
                    Assert.True(table.Controls.OfType<DevExpress.XtraEditors.LabelControl>().Any(l => l.Visible && l.Right <= field.Left && Math.Abs(l.Top - field.Top) <= 4),
                        field.GetType().Name + " " + field.Text + " has no caption beside it");
        });

        /// <summary>
        /// Adds up the rows of every grid in the plan editor's position list. The list is found by
        /// the same type-name prefix as in AddPosition.
        /// </summary>
        private static int PositionRows(ClientShell shell, Form editor) => shell.Invoke(() =>
            All(All(editor).First(c => c.GetType().Name.StartsWith("ПозицииПлан"))).OfType<DataGridView>().Sum(g => g.Rows.Count));

        /// <summary>
        /// True while any DevExpress WaitForm is visible. It is used to show that a save or search
        /// left none behind.
        /// </summary>
        private static bool WaitFormLeft(ClientShell shell) =>
            shell.Invoke(() => Application.OpenForms.OfType<DevExpress.XtraSplashScreen.WaitForm>().Any(f => f.Visible));

        /// <summary>
        /// Reuses the first customer on the server and adds one only when there is none. Which
        /// customer comes back therefore depends on tests that ran earlier against the same
        /// fixture.
        /// </summary>
        private static Заказчик Customer(ClientShell shell)
        {
            var service = shell.ServiceFactory.GetЗаказчикService();
            if (!service.GetAll().Any())
                service.Add(new Заказчик { Наименование = "ГБУ Тест", ИНН = "7707083893", КПП = "770701001" }, true);
            return service.GetAll().First();
        }

        [Fact]
        public void C11_plan_schedule_copied_to_next_year_opens_the_next_year_plan_with_its_positions()
        {
            using (var shell = new ClientShell(server))
            {
                var service = shell.ServiceFactory.GetTenderPlan20Service();
                // A 2030 plan whose single position has its notice in 2031. The 2031 year is what
                // the copied plan and its printout are checked for.
                var plan = new ПланГрафикЗакупок { Заказчик = Customer(shell), Год = 2030 };
                plan.Позиции.Add(new ПозицияПланаГрафикаЗакупок { Номер = 1, НаименованиеОбъектаЗакупки = "Поставка бумаги", ГодРазмещенияИзвещения = 2031 });
                Assert.True(service.Add(plan, true).IsSuccess);
                // The list is opened through the UI factory on the UI thread rather than from the
                // ribbon.
                shell.Invoke(() => shell.UIFactory.CreateTenderPlan20Dictionary().RunAsDictionary(false));
                var list = Open<TenderPlan20DictionaryView>(shell);
                SelectFirstRow(shell, list);

                shell.Post(shell.ToolbarButton(list, "Копировать на следующий год"));

                // Waits up to 60 seconds for an open plan-schedule editor whose title contains
                // "2031", which is the plan that the copy produced.
                Assert.True(shell.WaitFor(() => Open<Costs.Presentation.Forms.ПланГрафик.TenderPlan20EditView>(shell)?.Text.Contains("2031") == true, TimeSpan.FromSeconds(60)));
                // Single expects exactly one 2031 plan on the server. A plan of that year left
                // behind by another test would make it throw.
                var next = service.GetAllDTOs().Single(d => d.Год == 2031);
                Assert.Contains(service.Get(next.Id).Позиции, p => p.НаименованиеОбъектаЗакупки == "Поставка бумаги");

                // the next year's plan printed from its editor: the print form lists the copied position
                var editor = Open<Costs.Presentation.Forms.ПланГрафик.TenderPlan20EditView>(shell);
                // The print helper receives the click on "Печатная форма", the report name and a
                // text to expect. It returns a collection of strings, which are checked for the
                // year.
                var made = NmckAndSearchTests.Print(shell, () => All(editor).OfType<Button>().First(b => b.Text == "Печатная форма").PerformClick(),
                    "ПГ2020Отчет", "Поставка бумаги");
                Assert.Contains(made, t => t.Contains("2031"));
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C11_a_new_plan_schedule_for_the_chosen_customer_gets_two_positions_is_saved_and_reopens()
        {
            using (var shell = new ClientShell(server))
            {
                var заказчик = TwoCustomers(shell, "ГБУ План-график 44", "7714001101");
                var service = shell.ServiceFactory.GetTenderPlan20Service();
                // The ribbon item is read from a private field of the main form and clicked, the
                // same way a user opens the list.
                shell.Invoke(() => Field<BarItem>(shell.MainForm, "barButtonItemПГна2021").PerformClick());
                var list = Shown<TenderPlan20DictionaryView>(shell);

                AddForCustomer(shell, list, заказчик);
                var editor = Shown<TenderPlan20EditView>(shell);
                // the first position through the list's "Добавить", the second through Insert in its grid
                // each with its ОКПД2 found by a search in the chooser
                AddPosition<ПозицияПланаГрафикаЗакупокEditView>(shell, editor, p => p.Название.Value = "Поставка бумаги", окпд2: "бумага");
                // Two positions are needed here. The checks below rely on each being numbered
                // within the notice year.
                AddPosition<ПозицияПланаГрафикаЗакупокEditView>(shell, editor, p => p.Название.Value = "Поставка картриджей", insertKey: true, окпд2: "оборудование");

                // The editor's title is kept so it can be compared with the title of the reopened
                // editor.
                var title = shell.Invoke(() => editor.Text);
                // The plan counts as saved once any plan of this customer shows up among the
                // server's DTOs.
                var reopened = SaveAndReopen(shell, editor, list, заказчик, () => service.GetAllDTOs().Any(d => d.Заказчик.Id == заказчик.Id));
                var plan = service.Get(service.GetAllDTOs().Single(d => d.Заказчик.Id == заказчик.Id).Id);
                // The names are sorted so the check does not depend on the order the server stores
                // positions in.
                Assert.Equal(new[] { "Поставка бумаги", "Поставка картриджей" }, plan.Позиции.Select(x => x.НаименованиеОбъектаЗакупки).OrderBy(x => x));
                // the editor numbered them 1 and 2 within their notice year
                Assert.Equal(new[] { 1, 2 }, plan.Позиции.OrderBy(x => x.НаименованиеОбъектаЗакупки).Select(x => x.Номер));
                Assert.Equal(title, shell.Invoke(() => reopened.Text));
                // The reopened editor must show both positions, which proves they were loaded back
                // and not just saved.
                Assert.Equal(2, PositionRows(shell, reopened));
                Assert.False(WaitFormLeft(shell), "a wait form is left on screen");
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C12_a_new_purchase_plan_for_the_chosen_customer_gets_two_positions_is_saved_and_reopens()
        {
            // the law in use: 223-FZ (the ribbon then offers the 223 purchase plans)
            var storage = new KeyValueRemoteStorage(server.Http);
            // The 223-FZ law is written to the server's key-value storage before the shell starts,
            // because the ribbon offers the 223 lists according to it.
            var settings = new ModuleSettings(storage) { ИспользуемыйЗакон = Закон.ФЗ_223 };
            settings.SaveTo(storage);
            // The finally block puts 44-FZ back. The C03 test of the direct contracts register
            // asserts that law on the same server.
            try
            {
                using (var shell = new ClientShell(server))
                {
                    var заказчик = TwoCustomers(shell, "ГБУ План закупок 223", "7714001201");
                    var service = shell.ServiceFactory.GetPurchasePlan223Service();
                    shell.Invoke(() => Field<BarItem>(shell.MainForm, "ПланыЗакупок223Button").PerformClick());
                    var list = Shown<PurchasePlan223DictionaryView>(shell);

                    AddForCustomer(shell, list, заказчик);
                    var editor = Shown<ПланЗакупок223EditView>(shell);
                    // The plan editor's captions are checked here. Each position editor is checked
                    // inside AddPosition.
                    CaptionsBesideFields(shell, editor);
                    // Only the first position gets a notice period. The copy below changes its
                    // subject and НМЦК and keeps everything else from the copy.
                    AddPosition<ПозицияПланаЗакупок223EditView>(shell, editor, p => { p.ПредметДоговора.Value = "Поставка бумаги"; p.НМЦК.Value = 150000m; p.ПериодРазмещенияИзвещения.Value = new DateTime(2030, 3, 1); });
                    // the second one a copy of the first: the editor numbers it within its notice year
                    AddPosition<ПозицияПланаЗакупок223EditView>(shell, editor, p => { p.ПредметДоговора.Value = "Поставка картриджей"; p.НМЦК.Value = 90000m; }, entry: "Добавить копию");

                    var title = shell.Invoke(() => editor.Text);
                    // GetIds yields nullable ids. The plan is saved once any of them is non-null,
                    // and the next line expects exactly one.
                    var reopened = SaveAndReopen(shell, editor, list, заказчик, () => service.GetIds(заказчик).Any(id => id != null));
                    var plan = service.Get(service.GetIds(заказчик).Single().Value);
                    // The sums are sorted ascending, so 90000 comes before 150000 whatever order
                    // the positions are stored in.
                    Assert.Equal(new[] { 90000m, 150000m }, plan.Позиции.Select(x => x.НМЦК.Value).OrderBy(x => x));
                    Assert.Equal(1, plan.Позиции.Single(x => x.ПредметДоговора == "Поставка картриджей").ПорядковыйНомер);
                    Assert.Equal(title, shell.Invoke(() => reopened.Text));
                    Assert.Equal(2, PositionRows(shell, reopened));
                    Assert.False(WaitFormLeft(shell), "a wait form is left on screen");
                    Assert.Empty(shell.UiErrors);
                }
            }
            finally
            {
                settings.ИспользуемыйЗакон = Закон.ФЗ_44;
                settings.SaveTo(storage);
            }
        }

        [Fact]
        public void C12_purchase_plan_print_form_is_written_to_excel()
        {
            using (var shell = new ClientShell(server))
            {
                // A plan of 2030 for the shared customer, with one position. Its specification
                // line gives the print form a code and a quantity to show.
                var plan = new ПланЗакупок223 { Заказчик = Customer(shell), ОтчетныйГод = 2030 };
                plan.Позиции.Add(new ПозицияПланаЗакупок223
                {
                    ПорядковыйНомер = 1, ПредметДоговора = "Поставка бумаги", НМЦК = 150000m,
                    // the print form has a line per specification of a position
                    Спецификации = new HashSet<СпецификацияПозицииПланаЗакупок223> { new СпецификацияПозицииПланаЗакупок223 { ОКПД2 = "17.12.14.129", Количество = 500m } },
                });
                // The plan is saved straight through the service, so only the list and its print
                // form are driven through the UI.
                Assert.True(shell.ServiceFactory.GetPurchasePlan223Service().Add(plan, true).IsSuccess);
                shell.Invoke(() => shell.UIFactory.CreatePurchasePlan223Dictionary().RunAsDictionary(false));
                var list = Open<PurchasePlan223DictionaryView>(shell);
                SelectFirstRow(shell, list);

                // The print is started with the list's "Печатная форма" toolbar button on the
                // first row, which SelectFirstRow selected.
                var made = NmckAndSearchTests.Print(shell, shell.ToolbarButton(list, "Печатная форма"), "ПЗ223Отчет", "Поставка бумаги");

                Assert.Contains(made, t => t.Replace(" ", "").Replace("\u00a0", "").Contains("150000"));
                // Contains on the collection needs a string that equals the code exactly, not one
                // that merely holds it.
                Assert.Contains("17.12.14.129", made);
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
