/*
 * Runs the client's EIS exchange and file-import screens end to end against the shared in-process
 * server. Each test opens its own ClientShell, makes sure the customer exists through EisCustomer,
 * and opens a screen the way the main window or the register does. It feeds input through
 * reflection on private fields, handlers and event delegates, then polls UI state or server data
 * with shell.WaitFor and asserts what was saved. Controls are only touched inside shell.Invoke or
 * shell.Post. Clicks that open a dialog, or wait on one, are queued with Post, and OpenForm then
 * finds that dialog.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ServerInteraction;
using Costs.Presentation.Forms.ИмпортЗакупокИзЕис;
using Costs.Presentation.Presenters;
using Costs.Tests.Server;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>
    /// C06-C10, the exchange with the EIS and the file imports, from just behind the licence check: the screens as the
    /// program opens them from the main window and the procurement register, against the in-process server whose
    /// outside services (the EIS data, the upload points, the recognition service) are the stand-in's.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class EisExchangeTests
    {
        /// <summary>
        /// One fixture is shared by every test in the server collection, so records saved by one
        /// test stay in the database for the others.
        /// </summary>
        private readonly ServerFixture server;

        /// <summary>
        /// xUnit hands in the collection's fixture because of the Collection attribute; the class
        /// keeps no other state.
        /// </summary>
        public EisExchangeTests(ServerFixture server) => this.server = server;

        /// <summary>
        /// Reads an instance field by name through reflection, looking only at fields declared on
        /// the runtime type. A private field declared on a base class is therefore not found. A
        /// missing name makes GetField return null and the call throw NullReferenceException, and a
        /// wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>The customer whose notices and contracts the stand-in's EIS data hold (registry number 07731000000).</summary>
        private Заказчик EisCustomer(ClientShell shell)
        {
            // Looks the customer up by INN before adding it, so repeated tests on the shared
            // database reuse one record instead of adding duplicates.
            var service = shell.ServiceFactory.GetЗаказчикService();
            // FirstOrDefault takes the first record with this INN, if several exist.
            var existing = service.GetAll().FirstOrDefault(x => x.ИНН == "7714510320");
            if (existing != null)
                return existing;
            // The registry number is set as well as the INN and KPP; the summary above ties that
            // number to the EIS data.
            var заказчик = new Заказчик("ГБУЗ «Городская больница № 1»") { ИНН = "7714510320", КПП = "770101001", РеестровыйНомерВСПЗ = "07731000000" };
            // Adds the customer through the service; the second argument is passed as true in
            // every call of this kind in the file.
            var added = service.Add(заказчик, true);
            // A failed add stops the test here rather than later, when the screens would find no
            // customer.
            Assert.False(added.IsFail);
            return заказчик;
        }

        /// <summary>An .xlsx with a header row and the given rows, in a temporary file.</summary>
        private static string Workbook(string[] header, params object[][] rows)
        {
            // XSSFWorkbook writes the .xlsx format, which the import dialogs read.
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var sheet = book.CreateSheet("Лист1");
            // The header becomes row 0 and the data rows follow in order. A row may have fewer or
            // more cells than the header, and each cell is written at its own index.
            var all = new[] { header.Cast<object>().ToArray() }.Concat(rows).ToList();
            for (var r = 0; r < all.Count; r++)
            {
                var row = sheet.CreateRow(r);
                for (var c = 0; c < all[r].Length; c++)
                {
                    var cell = row.CreateCell(c);
                    // Doubles are stored as numbers and DateTime values as dates, each date
                    // getting a new style with the dd.MM.yyyy format. Anything else goes through
                    // Convert.ToString, so null becomes an empty text cell and an int or decimal
                    // becomes text. This is why the tests pass sums such as 48500.0 as doubles.
                    if (all[r][c] is double d) cell.SetCellValue(d);
                    else if (all[r][c] is DateTime t) { cell.SetCellValue(t); var style = book.CreateCellStyle(); style.DataFormat = book.CreateDataFormat().GetFormat("dd.MM.yyyy"); cell.CellStyle = style; }
                    else cell.SetCellValue(Convert.ToString(all[r][c]));
                }
            }
            // Eight hex digits of a new Guid make the temporary name unique, so parallel or
            // repeated runs do not overwrite each other's workbooks.
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "eis-exchange-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xlsx");
            using (var file = System.IO.File.Create(path))
                book.Write(file);
            return path;
        }

        /// <summary>
        /// Enumerates every descendant of root depth-first, each parent before its children,
        /// without root itself. Tests use it to reach inner editors that wrap plain WinForms
        /// controls.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>The open window of type T (a dialog the step opened).</summary>
        private static T OpenForm<T>(ClientShell shell) where T : Form
        {
            // The predicate assigns form as a side effect, so after the wait it holds the first
            // visible open form of type T, or null.
            T form = null;
            // The result of WaitFor is not used here; a timeout after 30 seconds surfaces through
            // the NotNull assertion below.
            shell.WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, TimeSpan.FromSeconds(30));
            Assert.NotNull(form);
            return form;
        }

        /// <summary>What the file chooser raises once a file is picked (its open-file dialog stands for a user).</summary>
        private static void ChooseFile(object view, string path)
        {
            // Reads the compiler-generated backing field of the FileChosen event and invokes
            // whatever handlers the presenter attached, with the view as sender. If nothing is
            // subscribed the field is null and the cast handler throws.
            var handler = (MulticastDelegate)view.GetType().GetField("FileChosen", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            // DynamicInvoke wraps any handler exception in TargetInvocationException. The catch
            // rethrows the inner exception with its own stack trace, so a failing test shows the
            // real error.
            try { handler.DynamicInvoke(view, new global::Mirivex.UICommon.ObjectEventArgs<string>(path)); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        /// <summary>
        /// Loads the EIS search results into the register, then opens and saves the loaded
        /// purchase's card.
        /// </summary>
        [Fact]
        public void C07_notices_and_contracts_found_in_the_eis_for_the_customer_are_loaded_into_the_register()
        {
            // Disposing the shell closes the client at the end of the test, even when an assertion
            // fails.
            using (var shell = new ClientShell(server))
            {
                // The customer's id is what the import view is opened with below.
                var заказчик = EisCustomer(shell);
                // opened as the main menu opens a register (its wait form closes when the register is shown)
                var register = shell.Invoke(() => { var r = shell.UIFactory.CreateOrReuseЗакупкаDictionary(PredefinedЗакупкаDtoFilter.Все, false); r.RunAsDictionary(false); return r; });
                // The import view is built around the register presenter just created, so loaded
                // purchases land in that register.
                var view = shell.Invoke(() => shell.UIFactory.CreateИмпортЗакупокИзЕисView(register));
                // Passing the customer's id is what starts the search without a click.
                shell.Invoke(() => view.ShowInTabForm(заказчик.Id));
                // The search part of the import view is a private field; its State property drives
                // every wait that follows.
                var control = Field<ЗагрузкаЗакупокИзЕисПоискControl>(view, "поискControl");

                // opened with the customer, the search starts by itself
                Assert.True(shell.WaitFor(() => control.State == SearchAndSaveVisualState.FoundSome
                                               || control.State == SearchAndSaveVisualState.FoundNone
                                               || control.State == SearchAndSaveVisualState.SearchFaulted, TimeSpan.FromMinutes(1)),
                    shell.Invoke(() => control.State) + " " + string.Join("\n", shell.UiErrors) + string.Join("|", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text)));
                // FoundNone and SearchFaulted end the wait above but fail here, so a failure
                // reports which end state was reached.
                Assert.Equal(SearchAndSaveVisualState.FoundSome, shell.Invoke(() => control.State));
                // Selecting every found row makes the load save all of them, including the one
                // checked below.
                var grid = Field<DevExpress.XtraGrid.Views.Grid.GridView>(control, "gridView1");
                shell.Invoke(() => grid.SelectAll());
                var load = Field<Button>(control, "simpleButtonЗагрузить");
                // Checks that the load button's bounds fit inside both the search control and the
                // main window, using MainShellTests.Inside.
                Assert.True(shell.Invoke(() => MainShellTests.Inside(control, load) && MainShellTests.Inside(shell.MainForm, load)), "Загрузить lies outside the window");
                // Clicking starts the save; the state moves on to SavingSuccess or SavingFaulted,
                // which the next wait watches for.
                shell.Invoke(() => load.PerformClick());

                // The save may take up to two minutes before either end state is reached.
                Assert.True(shell.WaitFor(() => control.State == SearchAndSaveVisualState.SavingSuccess
                                               || control.State == SearchAndSaveVisualState.SavingFaulted, TimeSpan.FromMinutes(2)));
                Assert.Equal(SearchAndSaveVisualState.SavingSuccess, shell.Invoke(() => control.State));
                // Reads every purchase row of the customer through the DTO service with all
                // properties, for the year passed as the last argument.
                var rows = shell.ServiceFactory.GetЗакупкаDtoService().GetDtoAll(new ЗакупкаDtoFilter { ЗаказчикId = заказчик.Id }, ЗакупкаDtoProperties.All, 2026);
                // Single fails both when the notice is missing and when it was loaded twice under
                // the same registry number.
                var закупка = rows.Select(x => shell.ServiceFactory.GetЗакупкаService().Get(x.Id)).Single(x => x.GetРеестровыйНомерЗакупки() == "0773300002026000100");
                // the notice's placing way (EA20) gives the method, the contract's products its specification
                Assert.True(закупка.СпособЗакупки.IsEF(), закупка.СпособЗакупки?.ToString());
                // A single specification row must come from the contract: 800 units at 331.93 each
                // give a sum of 265544.00.
                Assert.Equal(new[] { (800m, 331.93m, 265544.00m) }, закупка.Контракт.Спецификации.Select(x => (x.Количество.Value, x.ЦенаЗаЕдиницу.Value, x.Сумма)));
                // A wait form left visible after the load would cover the register, so its absence
                // is asserted.
                Assert.False(shell.Invoke(() => Application.OpenForms.OfType<DevExpress.XtraSplashScreen.WaitForm>().Any(f => f.Visible)), "a wait form is left open");

                // its card opened from the register ("Открыть") and saved: the card recomputes the contract price from the specification
                var все = (Costs.Presentation.Forms.ЗакупкаList.ЗакупкаDtoDictionaryView)((Costs.Presentation.Presenters.Dictionary.ЗакупкаDtoDictionaryPresenter)register).ЗакупкаDictionaryView;
                // With the customer in the filter, the refresh below lists that customer's
                // purchases.
                shell.Invoke(() => все.ГодЗаказчикFilter.Заказчик.Value = заказчик);
                shell.Invoke(shell.ToolbarButton(все, "Обновить"));
                var list = Field<global::Mirivex.Controls.DXGrid.DXGridView>(все, "pGridView").GetGridView();
                // Returns the grid index of the row whose entity Id equals the loaded purchase's,
                // or -1 while the refreshed list does not contain it yet.
                int Row() => Enumerable.Range(0, list.RowCount).Where(i => ((global::Mirivex.Domain.IEntity)list.GetRow(i)).Id == закупка.Id).DefaultIfEmpty(-1).First();
                Assert.True(shell.WaitFor(() => Row() >= 0, TimeSpan.FromSeconds(30)), "the register does not list the loaded purchase");
                // The focused row is what the Открыть button opens.
                shell.Invoke(() => list.FocusedRowHandle = Row());
                shell.Invoke(shell.ToolbarButton(все, "Открыть"));
                var card = OpenForm<Costs.Forms.Закупки.ЗакупкаEditView>(shell);
                // The save click is posted, not invoked, so the loop below can answer any modal
                // question it raises while the click is running.
                shell.Post((Action)(() => Field<Button>(card, "simpleButtonSaveЗакупка").PerformClick()));
                Assert.True(shell.WaitFor(() =>
                {
                    // Every visible modal form is given DialogResult OK on each poll. This
                    // confirms whatever the save asks, and the loop keeps going until the stored
                    // version grows.
                    foreach (var q in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        q.DialogResult = DialogResult.OK;
                    // Version grows on each save, so comparing with the version loaded before the
                    // card was opened shows that the card's save reached the server.
                    return shell.ServiceFactory.GetЗакупкаService().Get(закупка.Id).Version > закупка.Version;
                }, TimeSpan.FromSeconds(40)), string.Join("\n", shell.UiErrors));
                // After the card's save the contract price equals the specification sum above, 800
                // × 331.93 = 265544.00.
                Assert.Equal(265544.00m, shell.ServiceFactory.GetЗакупкаService().Get(закупка.Id).Контракт.ЦенаКонтракта);
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>
        /// Imports two direct contracts from a workbook built on the program's sample headers, then
        /// adds one through the simplified card.
        /// </summary>
        [Fact]
        public void C09_direct_contracts_loaded_from_an_excel_file_are_saved_as_purchases_of_the_customer_and_listed_among_direct_contracts()
        {
            // the headers of the program's own sample ("Скачать пример"), two contracts under п.4 ч.1 ст.93 filled in
            var sample = new NPOI.XSSF.UserModel.XSSFWorkbook(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(ClientShell).Assembly.Location),
                "Отчеты", "Шаблоны", "Прямые договоры 44-ФЗ (пример).xlsx")).GetSheetAt(0).GetRow(0).Cells.Select(c => c.StringCellValue).ToArray();
            // Builds a row in sample-header order from name and value pairs, taking the item after
            // each header name and leaving "" for headers not given. For example, Row("Сумма",
            // 48500.0) puts 48500.0 under the Сумма column and empty text everywhere else.
            object[] Row(params object[] cells) => sample.Select(h => Array.IndexOf(cells, h) is int i && i >= 0 ? cells[i + 1] : "").ToArray();
            // Sums are doubles and dates are DateTime, so Workbook writes them as numeric and date
            // cells, as a user's file would hold them.
            var path = Workbook(sample,
                Row("Поставщик", "ООО «Канцтовары»", "ИНН поставщика", "7701234560", "Номер контракта", "П-17/2026", "Дата заключения", new DateTime(2026, 9, 2),
                    "Наименование", "Бумага офисная А4", "Сумма", 48500.0, "ИКЗ", "263771451032077010100100000000000244", "Основание заключения контракта с ЕП", "п.4 ч.1 ст.93"),
                Row("Поставщик", "ООО «Чистый дом»", "ИНН поставщика", "7702345672", "Номер контракта", "П-18/2026", "Дата заключения", new DateTime(2026, 9, 5),
                    "Наименование", "Моющие средства", "Сумма", 32100.0, "ИКЗ", "263771451032077010100100010000000244", "Основание заключения контракта с ЕП", "п.4 ч.1 ст.93"));
            using (var shell = new ClientShell(server))
            {
                // The imported contracts are expected to be saved under this customer, which the
                // register filter below narrows to.
                var заказчик = EisCustomer(shell);
                // the reference book's 44-FZ single-supplier method, as a user enters it (the fresh database holds none)
                var способы = shell.ServiceFactory.GetСпособЗакупкиService();
                // The method is added only when no 44-FZ single-supplier method without notice
                // exists yet, so reruns on the shared database do not duplicate it.
                if (!способы.GetAll().Any(x => x.Закон == global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44 && x.ЕдинственныйПоставщикБезИзвещения()))
                    Assert.False(способы.Add(new СпособЗакупки(global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44, global::Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик) { Наименование = "Закупка у единственного поставщика" }, true).IsFail);
                // main window ▸ "Прямые договоры", narrowed to the customer
                shell.Invoke(() => Field<DevExpress.XtraBars.BarItem>(shell.MainForm, "barButtonItemПрямыеДоговоры").PerformClick());
                Costs.Presentation.Forms.ЗакупкаList.ЗакупкаDtoDictionaryView register = null;
                // The register is found among open forms by its caption, since direct contracts
                // open as a register of the same type as the full one.
                Assert.True(shell.WaitFor(() => (register = Application.OpenForms.OfType<Costs.Presentation.Forms.ЗакупкаList.ЗакупкаDtoDictionaryView>().FirstOrDefault(x => x.Text == "Прямые договоры")) != null, TimeSpan.FromSeconds(30)));
                shell.Invoke(() => register.ГодЗаказчикFilter.Заказчик.Value = заказчик);
                // the register's "Загрузить из файла ▸ 44-ФЗ" shows the Excel import dialog
                shell.Post((Action)(() => Field<DevExpress.XtraBars.BarItem>(register, "загрузитьПрямыеИзФайла44ФЗButton").PerformClick()));
                var dialog = OpenForm<Costs.Tools.CustomizableImportFromExcel.CustomizableImportFromExcelView>(shell);

                // The dialog's open-file box is skipped by raising its FileChosen handlers with
                // the workbook's path.
                shell.Invoke(() => ChooseFile(dialog, path));
                shell.Invoke(() => Field<Button>(dialog, "загрузитьButton").PerformClick());

                // both are saved and the register lists them
                System.Collections.Generic.List<Закупка> listed = null;
                // Each poll reads the grid's row ids on the UI thread, then loads each purchase
                // from the server. The wait ends once exactly two rows are listed.
                Assert.True(shell.WaitFor(() => (listed = shell.Invoke(() =>
                {
                    var grid = Field<global::Mirivex.Controls.DXGrid.DXGridView>(register, "pGridView").GetGridView();
                    return Enumerable.Range(0, grid.RowCount).Select(i => ((global::Mirivex.Domain.IEntity)grid.GetRow(i)).Id).ToList();
                }).Select(id => shell.ServiceFactory.GetЗакупкаService().Get(id)).ToList()).Count == 2, TimeSpan.FromSeconds(60)),
                    string.Join("\n", shell.UiErrors) + string.Join("|", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text)));
                // Numbers are sorted so the check does not depend on the grid's row order.
                Assert.Equal(new[] { "П-17/2026", "П-18/2026" }, listed.Select(x => x.Контракт.НомерДоговора).OrderBy(x => x));
                Assert.All(listed, x => Assert.Equal(заказчик.Id, x.Заказчик.Id));
                // Single also checks that the import created exactly one supplier for the
                // contract, with the INN from its row.
                Assert.Equal("7701234560", Assert.Single(listed.Single(x => x.Контракт.НомерДоговора == "П-17/2026").Контракт.Поставщики).ИНН);
                // Ordering by contract number pairs 48500 with П-17/2026 and 32100 with П-18/2026,
                // as in the workbook.
                Assert.Equal(new[] { 48500m, 32100m }, listed.OrderBy(x => x.Контракт.НомерДоговора).Select(x => x.Контракт.ЦенаКонтракта));
                // the basis read, and no delivery or payment made up from the sample's empty "Поставлено"/"Оплачено"
                Assert.All(listed, x => Assert.Equal(global::Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.ЗакупкиДо600, x.ОснованиеЗаключенияКонтрактаЕП));
                Assert.All(listed, x => Assert.Empty(x.Контракт.ИнформацияОбИсполнении));

                // "Добавить" opens the simplified card: one "Контракт" tab, the simplified page
                shell.Post(shell.ToolbarButton(register, "Добавить"));
                var card = OpenForm<Costs.Forms.Закупки.ЗакупкаEditView>(shell);
                var page = Field<Control>(card, "контрактУпрощенныйEditControl");
                // Exactly one tab is captioned Контракт, and Contains, which searches all
                // descendants, confirms the simplified page lies on it.
                Assert.Equal(new[] { true }, shell.Invoke(() => ((TabControl)Field<Control>(card, "mainTabControl")).TabPages.Cast<TabPage>()
                    .Where(p => p.Text == "Контракт").Select(p => p.Contains(page)).ToArray()));
                // Signing in the current year fixes the year expected in the payment plan below.
                var signed = new DateTime(DateTime.Today.Year, 3, 5);
                shell.Invoke(() =>
                {
                    Field<Control>(page, "номерДоговораTextEdit").Text = "ПД-1";
                    // The date editor wraps one DateTimePicker; Single fails if that nesting
                    // changes.
                    All(Field<Control>(page, "датаЗаключенияDateEdit")).OfType<DateTimePicker>().Single().Value = signed;
                    // The price is typed as text; 1500 is the figure the saved sum and payment
                    // plan are checked against.
                    Field<Control>(page, "ценаКонтрактаDecimalTextBox").Text = "1500";
                });
                // the supplier typed in the dialog of the supplier box's button
                shell.Post((Action)(() => All(Field<Control>(page, "поставщикButtonEdit")).OfType<Button>().Single().PerformClick()));
                var supplier = OpenForm<Costs.Forms.Закупки.ПоставщикВКонтрактеEditView>(shell);
                shell.Invoke(() =>
                {
                    // Text boxes are taken in control-tree order: the first gets the name, the
                    // second the INN.
                    var boxes = All(supplier).OfType<DevExpress.XtraEditors.TextEdit>().ToList();
                    boxes[0].Text = "ООО «Канцтовары»";
                    boxes[1].Text = "7701234560";
                    All(supplier).OfType<Button>().Single(b => b.Text == "ОК").PerformClick();
                });
                // saved, it is listed with its price as its sum, its payment plan one row of that price for its signing year; its card
                // reopened ("Открыть") and saved again keeps them
                var grid = Field<global::Mirivex.Controls.DXGrid.DXGridView>(register, "pGridView").GetGridView();
                // Returns the first grid row that is not one of the two imported contracts, that
                // is, the added one, or null while it is not listed.
                ЗакупкаDto Added() => Enumerable.Range(0, grid.RowCount).Select(i => (ЗакупкаDto)grid.GetRow(i)).FirstOrDefault(x => !listed.Any(l => l.Id == x.Id));
                // Gives -1 while the added row is missing, so the first wait ends as soon as the
                // saved row shows up in the grid with any version.
                int Version() => Added() is ЗакупкаDto row ? shell.ServiceFactory.GetЗакупкаService().Get(row.Id).Version : -1;
                // Two passes: the first saves the new card, the second saves the card reopened
                // from the register, and each checks that the sum and payment plan survive.
                for (var time = 0; time < 2; time++)
                {
                    // The version is read before the click, so the wait below sees only the save
                    // this pass makes.
                    var version = shell.Invoke(Version);
                    shell.Post((Action)(() => Field<Button>(card, "simpleButtonSaveЗакупка").PerformClick()));
                    // Waits until that save is stored on the server, reporting any UI errors if it
                    // never is.
                    Assert.True(shell.WaitFor(() => Version() > version, TimeSpan.FromSeconds(40)), string.Join("\n", shell.UiErrors));
                    // The listed contract sum is the price typed into the card.
                    Assert.Equal(1500m, shell.Invoke(() => Added().Сумма_контракта));
                    var контракт = shell.ServiceFactory.GetЗакупкаService().Get(shell.Invoke(() => Added().Id)).Контракт;
                    // The explicit payment plan holds one row: the signing year and the full price
                    // of 1500.
                    Assert.Equal(new[] { (signed.Year, 1500m) }, контракт.ExplicitSpecifiedПланОплаты.Select(x => (x.Год, x.СуммаВРублях)));
                    // Focuses the added row so that Открыть opens its card.
                    shell.Invoke(() => grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).First(i => grid.GetRow(i) == Added()));
                    shell.Invoke(shell.ToolbarButton(register, "Открыть"));
                    // card is reassigned, so the next pass clicks save on the reopened card rather
                    // than on the closed one.
                    Assert.True(shell.WaitFor(() => (card = Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().FirstOrDefault(f => f.Visible)) != null, TimeSpan.FromSeconds(30)));
                }
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>
        /// Recognises two payment documents from text files, keeps one and checks that only it is
        /// saved as the contract's execution.
        /// </summary>
        [Fact]
        public void C08_a_payment_document_from_a_file_is_recognised_matched_to_its_contract_and_saved_as_its_execution()
        {
            // The recognised text names contract К-88/2026, the number given to the contract saved
            // below.
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "eis-exchange-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
            System.IO.File.WriteAllText(path, "Платежное поручение № 512 от 14.04.2026\nПолучатель: ООО «Канцтовары»\nИНН 7701234560 КПП 770101001\n"
                                              + "по договору № К-88/2026 от 01.03.2026\nИтого: 8 400,00\n");
            var path2 = path.Replace(".txt", "-2.txt");
            // The second file differs only in the document number, so both documents match the
            // same contract.
            System.IO.File.WriteAllText(path2, System.IO.File.ReadAllText(path).Replace("№ 512", "№ 513"));
            using (var shell = new ClientShell(server))
            {
                var заказчик = EisCustomer(shell);
                // the register opened as the main menu opens it, before the contract is entered: no row of it is focused, so
                // the dialog matches the contract from the recognised document alone
                var register = shell.Invoke(() => { var r = shell.UIFactory.CreateOrReuseЗакупкаDictionary(PredefinedЗакупкаDtoFilter.Все, false); r.RunAsDictionary(false); return r; });
                // First throws if the reference book holds no 44-FZ method at all.
                var способ = shell.ServiceFactory.GetСпособЗакупкиService().GetAll().First(x => x.Закон == global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44);
                // The contract's number matches the one in the files, which is how the dialog
                // links the documents to this purchase.
                var закупка = new Закупка(способ, заказчик, new Costs.Domain.Контракты.Контракт(null, new DateTime(2026, 3, 1)) { НомерДоговора = "К-88/2026" });
                var saved = shell.ServiceFactory.GetЗакупкаService().Save(закупка, true);
                // Saving directly through the service; validation errors are printed as the
                // message if the save fails.
                Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());

                // register ▸ Исполнение: the quick execution entry as a dialog; the test then picks a file (the scanner has none here)
                shell.Post((Action)(() => register.GetType().GetMethod("ViewOnВводИсполненияClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null, EventArgs.Empty })));
                var dialog = OpenForm<Costs.Presentation.View.ВводИсполненияLight.ВводИсполненияLightView>(shell);
                // Backing field of the AddFileFromDisk event; raising it stands for picking files
                // on disk.
                var add = (MulticastDelegate)dialog.GetType().GetField("AddFileFromDisk", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                // Both paths are passed in one event, so both documents are recognised in the same
                // pass.
                shell.Invoke(() => add.DynamicInvoke(dialog, new Costs.Presentation.View.ВводИсполненияLight.SelectFilesEventArgs(new[] { path, path2 })));

                // The ?. makes a null list count as not ready; the wait ends when both documents
                // are matched to the saved purchase.
                Assert.True(shell.WaitFor(() => dialog.Исполнения.Value?.Count(x => x.Закупка?.Id == saved.Закупка.Id) == 2, TimeSpan.FromSeconds(60)),
                    string.Join("\n", shell.UiErrors) + string.Join("|", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text)));
                // two recognised documents: "Удалить" on the first, the other one is what gets saved
                var kept = shell.Invoke(() => dialog.Исполнения.Value.ElementAt(1).НомерДокумента);
                shell.Invoke(() => MainShellTests.Buttons(dialog).Single(b => b.Text == "Удалить").PerformClick());
                var save = shell.Invoke(() => MainShellTests.Buttons(dialog).Single(b => b.Text == "Сохранить"));
                // Checks that the Сохранить, Закрыть and Отправить в ЕИС buttons all lie inside
                // the dialog's bounds.
                Assert.True(shell.Invoke(() => MainShellTests.Buttons(dialog).Where(b => b.Text == "Сохранить" || b.Text == "Закрыть" || b.Text == "Отправить в ЕИС").All(b => MainShellTests.Inside(dialog, b))),
                    "a button lies outside the dialog");
                // Posted because saving closes the dialog, which the next wait watches for.
                shell.Post((Action)save.PerformClick);

                // If the dialog stays open, the message lists each execution's selection flag and
                // validation errors.
                Assert.True(shell.WaitFor(() => !dialog.Visible, TimeSpan.FromSeconds(30)), "still open: " + shell.Invoke(() => string.Join(";", dialog.GetВсеИсполнения().Select(x => x.Выбрано + ":" + ((global::Mirivex.Clr.Standard.ValidationResult)x.Validate()).ErrorsToString()))) + string.Join("\n", shell.UiErrors) + string.Join("|", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text)));
                Assert.True(shell.WaitFor(() => shell.ServiceFactory.GetЗакупкаService().Get(saved.Закупка.Id).Контракт.ИнформацияОбИсполнении.Any(), TimeSpan.FromSeconds(30)),
                    string.Join("\n", shell.UiErrors) + string.Join("|", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text)));
                // Only the kept document's number is saved, which shows the removed one was not.
                Assert.Equal(new[] { kept }, shell.ServiceFactory.GetЗакупкаService().Get(saved.Закупка.Id).Контракт.ИнформацияОбИсполнении.SelectMany(x => x.ДокументыОбОплате).Select(x => x.НомерДокумента));
                Assert.False(shell.Invoke(() => Application.OpenForms.OfType<DevExpress.XtraSplashScreen.WaitForm>().Any(f => f.Visible)), "a wait form is left open");
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>
        /// Recognises a waybill from a file, sets its document type and checks that it is saved
        /// with an acceptance file.
        /// </summary>
        [Fact]
        public void C08_a_delivery_document_from_a_file_is_saved_with_its_file_as_the_acceptance_document()
        {
            // This file names contract К-89/2026, a different contract from the payment test's, so
            // the two tests do not match each other's purchases.
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "eis-exchange-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
            System.IO.File.WriteAllText(path, "Товарная накладная № 77 от 15.04.2026\nПоставщик: ООО «Канцтовары»\nИНН 7701234560 КПП 770101001\n"
                                              + "по договору № К-89/2026 от 02.03.2026\nИтого: 8 400,00\n");
            using (var shell = new ClientShell(server))
            {
                var заказчик = EisCustomer(shell);
                var register = shell.Invoke(() => { var r = shell.UIFactory.CreateOrReuseЗакупкаDictionary(PredefinedЗакупкаDtoFilter.Все, false); r.RunAsDictionary(false); return r; });
                var способ = shell.ServiceFactory.GetСпособЗакупкиService().GetAll().First(x => x.Закон == global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44);
                // The contract number matches the waybill's text.
                var закупка = new Закупка(способ, заказчик, new Costs.Domain.Контракты.Контракт(null, new DateTime(2026, 3, 2)) { НомерДоговора = "К-89/2026" });
                var saved = shell.ServiceFactory.GetЗакупкаService().Save(закупка, true);
                Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());

                // register ▸ Исполнение, the waybill's file picked
                shell.Post((Action)(() => register.GetType().GetMethod("ViewOnВводИсполненияClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null, EventArgs.Empty })));
                var dialog = OpenForm<Costs.Presentation.View.ВводИсполненияLight.ВводИсполненияLightView>(shell);
                var add = (MulticastDelegate)dialog.GetType().GetField("AddFileFromDisk", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                shell.Invoke(() => add.DynamicInvoke(dialog, new Costs.Presentation.View.ВводИсполненияLight.SelectFilesEventArgs(new[] { path })));
                // Only one document is expected, matched to this purchase.
                Assert.True(shell.WaitFor(() => dialog.Исполнения.Value?.Count(x => x.Закупка?.Id == saved.Закупка.Id) == 1, TimeSpan.FromSeconds(60)),
                    string.Join("\n", shell.UiErrors) + string.Join("|", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text)));

                // its kind of delivery document chosen in the box "Тип документа", then "Сохранить"
                shell.Invoke(() =>
                {
                    // The type box has no name to look it up by, so it is found beside its
                    // caption, which must occur exactly once.
                    var caption = All(dialog).OfType<DevExpress.XtraEditors.LabelControl>().Single(l => l.Text == "Тип документа");
                    // Takes the last ComboBoxEdit that comes before the caption among its parent's
                    // controls, then the plain ComboBox inside that editor.
                    var box = caption.Parent.Controls.Cast<Control>().TakeWhile(c => c != caption).OfType<DevExpress.XtraEditors.ComboBoxEdit>().Last().Controls.OfType<ComboBox>().Single();
                    // First throws if the list has no Товарная накладная item.
                    box.SelectedIndex = Enumerable.Range(0, box.Items.Count).First(i => box.Items[i].ToString() == "Товарная накладная");
                });
                // The button is fetched with Invoke and its click posted, because saving closes
                // the dialog.
                shell.Post((Action)shell.Invoke(() => MainShellTests.Buttons(dialog).Single(b => b.Text == "Сохранить")).PerformClick);

                // If the dialog stays open, its executions' selection flags and validation errors
                // are reported.
                Assert.True(shell.WaitFor(() => !dialog.Visible, TimeSpan.FromSeconds(30)), "still open: " + shell.Invoke(() => string.Join(";", dialog.GetВсеИсполнения().Select(x => x.Выбрано + ":" + ((global::Mirivex.Clr.Standard.ValidationResult)x.Validate()).ErrorsToString()))) + string.Join("\n", shell.UiErrors));
                Assert.True(shell.WaitFor(() => shell.ServiceFactory.GetЗакупкаService().Get(saved.Закупка.Id).Контракт.ИнформацияОбИсполнении.Any(), TimeSpan.FromSeconds(30)), string.Join("\n", shell.UiErrors));
                // Collects the delivery documents of every execution entry of the contract.
                var поставки = shell.ServiceFactory.GetЗакупкаService().Get(saved.Закупка.Id).Контракт.ИнформацияОбИсполнении.SelectMany(x => x.ДокументыОПоставке).ToList();
                // The waybill's number from the file is stored as the delivery document number.
                Assert.Equal(new[] { "77" }, поставки.Select(x => x.НомерДокумента));
                // the waybill is an acceptance document: its file counts as one for the EIS
                Assert.Equal(new[] { nameof(Costs.Domain.Контракты.ТипПрикрепленногоДокументаОбИсполнении.Приемка) }, поставки.SelectMany(x => x.Файлы).Select(x => x.ТипПрикрепленногоДокументаОбИсполнении.ToString()));
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>
        /// Opens the upload history and checks that a task written for this user is selected, then
        /// opens and cancels the manual XML sender.
        /// </summary>
        [Fact]
        public void C06_upload_history_opened_from_the_main_window_lists_the_users_upload_task_as_the_latest()
        {
            using (var shell = new ClientShell(server))
            {
                // an upload task of this user in the server's queue, as a send puts it there (api/uploadtask/write)
                var task = new Costs.Domain.ИнтеграцияООС.UploadTask
                {
                    UserId = System.Security.Principal.WindowsIdentity.GetCurrent().Name,
                    RequestDocumentInfo = new Costs.Domain.AttachedFileInfo("notice.xml", "d41d8cd98f00b204e9800998ecf8427e", 0),
                    Created = DateTime.Now,
                    Modified = DateTime.Now,
                };
                // The task is written straight to the server over HTTP, bypassing the client, with
                // the current Windows account as its user.
                var written = Costs.NetUtils.HttpResponseMessageExtension.Post(server.Http, "api/uploadtask/write", task);
                Assert.True(written.IsSuccessStatusCode, written.Content.ReadAsStringAsync().Result);
                // The id the server assigned is what the history must select.
                var id = Costs.NetUtils.HttpResponseMessageExtension.GetContent<Costs.Domain.ИнтеграцияООС.UploadTask>(written).Id;

                // Прочее ▸ Выгрузки в ЕИС
                shell.Invoke(() => typeof(MainFormPresenter).GetMethod("UploadLogRequested", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(shell.Presenter, new object[] { null, EventArgs.Empty }));
                var view = OpenForm<Costs.Presentation.Forms.ИсторияВыгрузокВЕис.ИсторияВыгрузокView>(shell);

                // The history selects its latest task when opened, which must be the one just
                // written.
                Assert.Equal(id, shell.Invoke(() => view.GetSelected()?.Id));

                // "Отправить XML вручную": the dialog's buttons lie inside it, its Отмена closes it
                shell.Post((Action)shell.Invoke(() => MainShellTests.Buttons(view).Single(b => b.Text == "Отправить XML вручную")).PerformClick);
                var sender = OpenForm<Costs.Presentation.View.ManualXmlSenderView>(shell);
                var buttons = shell.Invoke(() => MainShellTests.Buttons(sender).Where(b => b.Text == "Отправить" || b.Text == "Отмена").ToList());
                // Exactly one Отправить and one Отмена button are expected.
                Assert.Equal(2, buttons.Count);
                Assert.True(shell.Invoke(() => buttons.All(b => MainShellTests.Inside(sender, b))), "a button lies outside the dialog");
                shell.Post((Action)buttons.Single(b => b.Text == "Отмена").PerformClick);
                // Отмена must hide the dialog within ten seconds.
                Assert.True(shell.WaitFor(() => !sender.Visible, TimeSpan.FromSeconds(10)));
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
