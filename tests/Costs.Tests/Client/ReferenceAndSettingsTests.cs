/*
 * Drives the client's reference books, user list, features dialog, network and skin settings,
 * connections, licence, update check, news, help page and legal-reference button end to end
 * against the shared in-process server, each test starting its own ClientShell in a using block.
 * Clicker turns a caption into an action, and Opens or OpensTab posts that action to the UI thread
 * without blocking, then polls until a new visible form or one more tab document appears. Inner
 * controls are reached by reflection (Field) or by walking the control tree (All, After). Because
 * the server lives for the whole collection, tests that add customers, users or settings remove or
 * restore them, and each test ends by checking that the shell recorded no UI errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Presentation;
using Costs.Tests.Server;
using DevExpress.XtraBars.Docking2010.Views;
using Unity;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>
    /// C33-C45 behind the licence check (ClientShell): reference books, users, features, settings, connections,
    /// licence, updates, news, help, legal reference and the dev browser, each opened as the main window opens it
    /// (its menu item or backstage button) and driven through its own screen against the in-process server.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class ReferenceAndSettingsTests
    {
        /// <summary>
        /// Upper bound for every shell.WaitFor poll in this class; a wait that runs out returns
        /// false, and the assertion around it fails.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
        /// <summary>
        /// Shared with every test class in the same collection, so server data written here is seen
        /// by later tests unless removed.
        /// </summary>
        private readonly ServerFixture server;

        /// <summary>
        /// xUnit supplies the collection's single ServerFixture instance through this constructor.
        /// </summary>
        public ReferenceAndSettingsTests(ServerFixture server) => this.server = server;

        /// <summary>
        /// Depth-first, pre-order walk over every descendant of root, not including root itself;
        /// lazy, so the tree is read again each time the result is enumerated, which callers do
        /// inside shell.Invoke or shell.WaitFor.
        /// </summary>
        private static IEnumerable<Control> All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>A menu item of the main window, else a backstage button, by its text.</summary>
        private static Action Clicker(ClientShell shell, string text) => shell.Invoke(() =>
        {
            // Menu items are tried before buttons, and the first item whose text matches exactly
            // wins when several share a caption.
            var item = MainShellTests.MenuItems(shell.MainForm).FirstOrDefault(i => i.Text == text);
            // The lookup runs inside shell.Invoke, but only an action is returned; the caller
            // decides whether to run it synchronously or post it.
            if (item != null)
                return (Action)item.PerformClick;
            // a backstage button: the page is not shown, so clicked as its Click event comes (PerformClick needs it on screen)
            var button = All(shell.MainForm).First(c => c is Button && c.Text == text);
            // Reflection calls the protected Control.OnClick, which raises the button's Click
            // handlers even while its page is hidden; First throws if neither a menu item nor a
            // button carries the text.
            return (Action)(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty }));
        });

        /// <summary>Starts <paramref name="click"/> on the UI thread without waiting for it (it may show a modal form) and returns the new form.</summary>
        private static Form Opens(ClientShell shell, Action click)
        {
            // Snapshot of the forms open before the click, taken on the UI thread, so the poll
            // below can tell the new form from those already there.
            var before = shell.Invoke(() => Application.OpenForms.Cast<Form>().ToList());
            // Posted rather than invoked: if the click shows a modal form, ShowDialog does not
            // return until it closes, so a synchronous call would block the test thread.
            shell.Post(click);
            Form found = null;
            // The predicate assigns found as a side effect, so the form seen by the successful
            // poll is returned; only visible forms count, and if two new forms appear the first in
            // OpenForms order is taken.
            Assert.True(shell.WaitFor(() => (found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible)) != null, Wait));
            return found;
        }

        /// <summary>
        /// Counterpart of Opens for screens that open as a tab in the main window's document
        /// manager rather than as a separate form.
        /// </summary>
        private static BaseDocument OpensTab(ClientShell shell, Action click)
        {
            var view = shell.Invoke(() => shell.MainForm.DocumentManager.View);
            var before = shell.Invoke(() => view.Documents.Count);
            shell.Post(click);
            // Waits for exactly one more document, then takes the last one, assuming the new tab
            // is appended at the end of Documents.
            Assert.True(shell.WaitFor(() => view.Documents.Count == before + 1, Wait));
            return shell.Invoke(() => view.Documents.Last());
        }

        /// <summary>
        /// Reads an instance field of any visibility by name on the runtime type of owner; GetField
        /// returns null for a missing name, so a wrong name fails with NullReferenceException, and
        /// a wrong T with InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name) where T : class =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>The editor that follows the label <paramref name="label"/> among its siblings.</summary>
        private static Control After(Control form, string label, int skip = 1)
        {
            // The label is matched by exact Text among plain Labels and DevExpress LabelControls;
            // the first one in depth-first order is used.
            var l = All(form).First(c => c.Text == label && (c is Label || c is DevExpress.XtraEditors.LabelControl));
            var siblings = l.Parent.Controls.Cast<Control>().ToList();
            // The editor is the sibling skip places after the label in its parent's Controls
            // order, e.g. skip 1 takes the control right after the label; an index past the end
            // throws.
            return siblings[siblings.IndexOf(l) + skip];
        }

        /// <summary>
        /// The editor gets focus before its Text is set, as when a user types into it.
        /// </summary>
        private static void Type(ClientShell shell, Control c, string text) => shell.Invoke(() => { c.Focus(); c.Text = text; });

        /// <summary>Clicks an editor's button and waits for the editor to close.</summary>
        private static void SaveAndWaitClosed(ClientShell shell, Form form, string button = "Сохранить")
        {
            // The button is found by exact caption; the default is the save caption of the editor
            // forms used here.
            var b = shell.Invoke(() => (Button)All(form).First(c => c is Button && c.Text == button));
            // Posted, so a warning or message box raised by the save does not block the test
            // thread.
            shell.Post((Action)b.PerformClick);
            // Either hidden or disposed counts as closed; on a timeout the message lists the open
            // dialogs' labels to show why the save was not accepted.
            Assert.True(shell.WaitFor(() => !form.Visible || form.IsDisposed, Wait), "the editor stayed open: " + Messages(shell));
        }

        /// <summary>
        /// Diagnostic text only: each open form other than the main one as "title: label; label",
        /// forms joined by " | ".
        /// </summary>
        private static string Messages(ClientShell shell) => shell.Invoke(() => string.Join(" | ",
            Application.OpenForms.Cast<Form>().Where(f => f != shell.MainForm)
                .Select(f => f.Text + ": " + string.Join("; ", All(f).Where(c => c is Label || c is DevExpress.XtraEditors.LabelControl).Select(c => c.Text)))));

        /// <summary>
        /// Opens a reference list tab by its main-window caption, then clicks that list's add
        /// toolbar button and returns the editor form it shows.
        /// </summary>
        private static Form AddFromList(ClientShell shell, string menu)
        {
            var doc = OpensTab(shell, Clicker(shell, menu));
            return Opens(shell, shell.ToolbarButton(doc.Control, "Добавить"));
        }

        [Fact]
        public void C33_a_customer_added_in_the_customer_list_and_filled_from_the_eis_by_its_inn_is_stored_on_the_server()
        {
            // Each test gets a fresh client over the shared server; leaving the using block
            // disposes it.
            using (var shell = new ClientShell(server))
            {
                // The customer editor opened from the customer list's add button; its title shows
                // add mode.
                var editor = AddFromList(shell, "Заказчики");
                Assert.Equal("Заказчик (добавление)", shell.Invoke(() => editor.Text));
                // the card filled from the EIS (the outside-services stand-in) by its INN
                Type(shell, After(editor, "ИНН"), "6625590386");
                // The lookup button fills the card from the typed INN.
                var search = shell.Invoke(() => (Button)All(editor).First(c => c is Button && c.Text == "Найти в ЕИС по ИНН/КПП"));
                // Posted, so the test thread can keep polling while the lookup runs.
                shell.Post((Action)search.PerformClick);
                // Polls until the name field holds the looked-up organisation; on failure the
                // message adds the open dialogs and the recorded UI errors.
                Assert.True(shell.WaitFor(() => After(editor, "Наименование").Text == "МАУК «Дом культуры «Заря»»", Wait), Messages(shell) + string.Join(" | ", shell.UiErrors));
                // The other fields filled by the same lookup, read by their labels: KPP, OGRN,
                // address and ИКО.
                Assert.Equal(new[] { "660101001", "1662512085549", "г. Екатеринбург, ул. Гагарина, д. 6", "3662559038666010100101" },
                    shell.Invoke(() => new[] { After(editor, "КПП").Text, After(editor, "ОГРН").Text, After(editor, "Адрес").Text, After(editor, "ИКО").Text }));
                // the SGOZ page: a row added per year, its cells typed in
                var page = Field<TabPage>(editor, "сгозTabPage");
                shell.Invoke(() => ((TabControl)page.Parent).SelectedTab = page);
                // Wrapper control around the SGOZ grid; its tool strip and inner DataGridView are
                // found below.
                var сгоз = Field<Control>(editor, "объемЗакупокПоГодамdxGridView");
                // The add command is a split button, so PerformButtonClick below clicks its main
                // part rather than opening its drop-down.
                var add = shell.Invoke(() => MainShellTests.MenuItems(сгоз).OfType<ToolStripSplitButton>().First(i => i.Text == "Добавить"));
                var grid = shell.Invoke(() => All(сгоз).OfType<DataGridView>().Single());
                foreach (var (год, объем) in new[] { ("2026", "5000000"), ("2027", "6000000") })
                {
                    // Row count before the add; new rows are appended, so the new row's index
                    // equals this count, e.g. 0 for the first year on an empty grid and 1 for the
                    // second.
                    var rows = shell.Invoke(() => grid.Rows.Count);
                    shell.Invoke(() => add.PerformButtonClick());
                    // Waits for exactly one new row before its cells are typed.
                    Assert.True(shell.WaitFor(() => grid.Rows.Count == rows + 1, Wait));
                    shell.Invoke(() =>
                    {
                        var row = grid.Rows[rows];
                        foreach (var (column, text) in new[] { ("Год", год), ("СГОЗ", объем) })
                        {
                            // Each cell is made current by its column header; BeginEdit(true)
                            // creates the editing control, its Text is set, and EndEdit commits it
                            // to the row. EditingControl only exists between BeginEdit and
                            // EndEdit, so the order matters.
                            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn.HeaderText == column);
                            grid.BeginEdit(true);
                            grid.EditingControl.Text = text;
                            grid.EndEdit();
                        }
                    });
                }
                // its level picked in the list of "Уровень организации"
                var level = Field<ComboBox>(editor, "УровеньОрганизацииComboBox");
                // FindStringExact returns -1 when no item matches, which would leave the box with
                // no selection.
                shell.Invoke(() => level.SelectedIndex = level.FindStringExact("Муниципальный"));
                SaveAndWaitClosed(shell, editor);

                // Read back from the server through the service; Single fails if the INN is
                // missing or present twice, e.g. left over from a run that did not reach the
                // delete at the end.
                var stored = shell.ServiceFactory.GetЗаказчикService().GetAll().Single(z => z.ИНН == "6625590386");
                // The registry number was never typed, so it proves the lookup's data was saved
                // with the card.
                Assert.Equal(("МАУК «Дом культуры «Заря»»", "660101001", "06631001113"), (stored.Наименование, stored.КПП, stored.РеестровыйНомерВСПЗ));
                Assert.Equal(global::Mirivex.Domain.Standard_1_2.УровеньОрганизации.Муниципальный, stored.УровеньОрганизации);
                // opened again from the list, the card draws the level in its box (dark text pixels left of the arrow)
                var doc = shell.Invoke(() => shell.MainForm.DocumentManager.View.Documents.Last());
                // GetGridView gives the underlying view whose RowCount and GetRow are used to find
                // the stored customer.
                var list = Field<global::Mirivex.Controls.DXGrid.DXGridView>(doc.Control, "pGridView").GetGridView();
                // Waits until the list has reloaded and contains the saved customer.
                Assert.True(shell.WaitFor(() => Enumerable.Range(0, list.RowCount).Any(i => ((Заказчик)list.GetRow(i)).Id == stored.Id), Wait));
                // The saved customer's row is focused, so the open button below opens this
                // customer.
                shell.Invoke(() => list.FocusedRowHandle = Enumerable.Range(0, list.RowCount).First(i => ((Заказчик)list.GetRow(i)).Id == stored.Id));
                var again = Opens(shell, shell.ToolbarButton(doc.Control, "Открыть"));
                level = Field<ComboBox>(again, "УровеньОрганизацииComboBox");
                Assert.True(shell.Invoke(() =>
                {
                    // The combo box is drawn into a bitmap of its own size to check what it
                    // actually paints.
                    using (var shot = new System.Drawing.Bitmap(level.Width, level.Height))
                    {
                        level.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, level.Width, level.Height));
                        // Scans every column except the rightmost 20 pixels (the arrow) for a
                        // pixel darker than brightness 0.3; e.g. a box 120 pixels wide is scanned
                        // from x 0 to 99. An empty box gives no dark pixel there.
                        return Enumerable.Range(0, level.Width - 20).Any(x => Enumerable.Range(0, level.Height).Any(y => shot.GetPixel(x, y).GetBrightness() < 0.3f));
                    }
                }), "the level is not shown");
                shell.Invoke(() => again.Close());
                // Both yearly volumes were saved; tuples are ordered so the order the rows were
                // stored in does not matter.
                Assert.Equal(new[] { (2026, 5000000m), (2027, 6000000m) }, stored.ОбъемыЗакупокНаГод.Select(x => (x.Год, x.Объем)).OrderBy(x => x));
                // a 223-FZ customer: its purchase plans found in the EIS by its ИКО, as "План закупок (223-ФЗ) ▸ Загрузить из ЕИС" finds them
                var plans = shell.ServiceFactory.GetPurchasePlan223Service().GetEISPurchasePlans223(stored);
                // The purchase plans found for this customer: two years, three positions each.
                Assert.Equal(new[] { (2025, 3), (2026, 3) }, plans.Select(p => (p.ОтчетныйГод, p.Позиции.Count)).OrderBy(x => x));
                // the own-organization card: the first customer's editor
                var card = Opens(shell, Clicker(shell, "Информация об организации"));
                // The title starts with the customer caption and an opening quote, which the
                // customer's name follows.
                Assert.StartsWith("Заказчик \"", shell.Invoke(() => card.Text));
                shell.Invoke(() => card.Close());
                // the server is shared by the collection: the customer goes again (customers change what the start shows)
                shell.ServiceFactory.GetЗаказчикService().Delete(stored.Id);
                // Checked after the delete, so an error raised while cleaning up also fails the
                // test.
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C33_a_click_on_a_column_header_of_the_customer_list_opens_its_filter_and_the_list_keeps_the_chosen_customer()
        {
            using (var shell = new ClientShell(server))
            {
                var customers = shell.ServiceFactory.GetЗаказчикService();
                // Added through the service rather than the UI, so the list starts with two known
                // rows.
                customers.Add(new Заказчик { Наименование = "Школа № 9", ИНН = "7707083893", КПП = "773601001" }, true);
                customers.Add(new Заказчик { Наименование = "Академия № 4", ИНН = "7736207543", КПП = "773601001" }, true);
                var doc = OpensTab(shell, Clicker(shell, "Заказчики"));
                var view = shell.Invoke(() => Field<global::Mirivex.Controls.DXGrid.DXGridView>(doc.Control, "pGridView").GetGridView());
                // Names in the view's current row order; used both inside shell.Invoke and as a
                // polling predicate.
                string[] shown() => Enumerable.Range(0, view.RowCount).Select(i => ((Заказчик)view.GetRow(i)).Наименование).ToArray();
                // Waits until both added customers have loaded into the list.
                Assert.True(shell.WaitFor(() => shown().Contains("Школа № 9") && shown().Contains("Академия № 4"), Wait));
                // Order of the loaded rows before the header click, kept to show the click does
                // not sort.
                var loaded = shell.Invoke(shown);
                // the header clicked with the mouse: the list's own handler opens the column's filter instead of sorting
                var header = shell.Invoke(() =>
                {
                    // The DataGridView the grid wrapper hosts; Single fails if there is not
                    // exactly one.
                    var grid = view.GridControl.Controls.OfType<DataGridView>().Single();
                    // Row index -1 asks for the header cell; the true argument clips the rectangle
                    // to the part actually shown.
                    var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Наименование").Index, -1, true);
                    // Centre of the header cell in screen coordinates, needed by the real mouse
                    // click below.
                    return grid.PointToScreen(new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                });
                // A real mouse move and click through xdotool, so the grid's own mouse handling
                // runs as for a user.
                ClientStartExeTests.Xdotool($"mousemove {header.X} {header.Y} click 1");
                Form filter = null;
                // Polls for a visible text-column filter form opened by the header click.
                Assert.True(shell.WaitFor(() => (filter = Application.OpenForms.OfType<global::Mirivex.Controls.GroupList.Filters.TextColumnFilterForm>().FirstOrDefault(f => f.Visible)) != null, Wait));
                // The rows keep their loaded order, so the click opened the filter and did not
                // sort.
                Assert.Equal(loaded, shell.Invoke(shown));
                shell.Invoke(() =>
                {
                    // List mode is turned on, one customer ticked, and the filter applied in a
                    // single UI-thread call.
                    All(filter).OfType<CheckBox>().Single(c => c.Text == "Выбрать из списка").Checked = true;
                    var names = All(filter).OfType<CheckedListBox>().Single();
                    names.SetItemChecked(names.Items.IndexOf("Академия № 4"), true);
                    All(filter).OfType<Button>().Single(b => b.Text == "Применить").PerformClick();
                });

                // Only the ticked customer remains; on failure the message lists the names shown.
                Assert.True(shell.WaitFor(() => shown().SequenceEqual(new[] { "Академия № 4" }), Wait), string.Join(", ", shell.Invoke(shown)));
                Assert.Empty(shell.UiErrors);
                // the server is shared by the collection: the customers go again
                foreach (var z in customers.GetAll().Where(z => z.Наименование == "Школа № 9" || z.Наименование == "Академия № 4"))
                    customers.Delete(z.Id);
            }
        }

        [Fact]
        public void C34_a_supplier_added_in_the_supplier_list_and_edited_again_is_stored_on_the_server()
        {
            using (var shell = new ClientShell(server))
            {
                var editor = AddFromList(shell, "Поставщики");
                // The editor's main-properties control; name, INN, KPP and OKTMO boxes are fields
                // of it, not of the form.
                var main = Field<Control>(editor, "поставщикОсновныеСвойства1");
                Type(shell, Field<Control>(main, "наименованиеTextBox"), "ООО Ромашка");
                Type(shell, Field<Control>(main, "иннTextBox"), "7736207543");
                Type(shell, Field<Control>(main, "кппTextBox"), "773601001");
                SaveAndWaitClosed(shell, editor);

                // The supplier read back from the server by its INN; Single fails if none or
                // several match.
                var added = shell.ServiceFactory.GetПоставщикService().GetAll().Single(p => p.ИНН == "7736207543");
                // the new row is focused in the list: opened again, its name, INN and OKTMO changed (12 digits: the
                // server refuses the edit with a warning, the user is asked and goes on)
                var doc = shell.Invoke(() => shell.MainForm.DocumentManager.View.Documents.Last());
                // The list tab's open command, found among its menu items by exact caption.
                var open = shell.Invoke(() => MainShellTests.MenuItems(doc.Control).First(i => i.Text == "Открыть"));
                // PerformClick is passed as the action, so Opens posts it and waits for the
                // editor.
                editor = Opens(shell, open.PerformClick);
                main = Field<Control>(editor, "поставщикОсновныеСвойства1");
                // The reopened editor shows the saved name, proving the stored supplier was
                // loaded.
                Assert.Equal("ООО Ромашка", shell.Invoke(() => Field<Control>(main, "наименованиеTextBox").Text));
                Type(shell, Field<Control>(main, "наименованиеTextBox"), "ООО Василёк");
                Type(shell, Field<Control>(main, "иннTextBox"), "7736207550");
                Type(shell, Field<Control>(main, "октмоTextBox"), "450000000001");
                var save = shell.Invoke(() => (Button)All(editor).First(c => c is Button && c.Text == "Сохранить"));
                // Posted because the save shows a modal warning that must be answered while the
                // test thread polls.
                shell.Post((Action)save.PerformClick);
                // Counts the warning dialogs answered during the save.
                var asked = 0;
                Assert.True(shell.WaitFor(() =>
                {
                    // Any visible modal form titled as a warning is answered OK by setting its
                    // DialogResult, which closes the modal loop; ToList copies the forms first
                    // because closing changes OpenForms.
                    foreach (var q in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.Text == "Предупреждения").ToList())
                    {
                        q.DialogResult = DialogResult.OK;
                        asked++;
                    }
                    return !editor.Visible;
                }, Wait), Messages(shell));
                // Exactly one warning: a second one would mean the save was refused again after
                // the answer.
                Assert.Equal(1, asked);

                // Read again by id, so the check sees the server's copy, not the editor's.
                var changed = shell.ServiceFactory.GetПоставщикService().Get(added.Id);
                Assert.Equal(("ООО Василёк", "7736207550", "450000000001"), (changed.Наименование, changed.ИНН, changed.ОКТМО));
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C34_suppliers_loaded_from_an_excel_sheet_in_the_supplier_list_are_stored_on_the_server()
        {
            // A unique temp path, so parallel or repeated runs do not share the file.
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "suppliers-" + Guid.NewGuid().ToString("N") + ".xlsx");
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var sheet = book.CreateSheet("Поставщики");
            // as typed into Excel: the tax numbers are numbers
            object[][] rows = { new object[] { "Наименование", "ИНН", "КПП" }, new object[] { "ООО Лютик", 7743013902d, 774301001d } };
            for (var r = 0; r < rows.Length; r++)
            {
                var row = sheet.CreateRow(r);
                for (var c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] is double d) row.CreateCell(c).SetCellValue(d); else row.CreateCell(c).SetCellValue((string)rows[r][c]);
            }
            // The workbook is written before the client starts, so the file exists when the import
            // reads it.
            using (var stream = System.IO.File.Create(file))
                book.Write(stream);
            // The finally block deletes the temp file whether or not the test passes.
            try
            {
                using (var shell = new ClientShell(server))
                {
                    var doc = OpensTab(shell, Clicker(shell, "Поставщики"));
                    var import = Opens(shell, shell.ToolbarButton(doc.Control, "Загрузить из файла"));
                    // the file the user picks in the open-file dialog
                    var fileChosen = (MulticastDelegate)import.GetType().GetField("FileChosen", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(import);
                    // DynamicInvoke calls every subscribed handler with the form as sender and the
                    // file path in the event arguments.
                    shell.Invoke(() => fileChosen.DynamicInvoke(import, new global::Mirivex.UICommon.ObjectEventArgs<string>(file)));

                    // The import form's load button starts the import and closes the form.
                    SaveAndWaitClosed(shell, import, "Загрузить");

                    // The INN is compared as a ten-digit string, so the numeric cell must come
                    // back without a decimal part or exponent.
                    Assert.True(shell.WaitFor(() => shell.ServiceFactory.GetПоставщикService().GetAll().Any(p => p.ИНН == "7743013902" && p.Наименование == "ООО Лютик"), Wait));
                    Assert.Empty(shell.UiErrors);
                }
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void C35_a_budget_code_added_in_its_reference_book_is_stored_on_the_server()
        {
            using (var shell = new ClientShell(server))
            {
                var editor = AddFromList(shell, "КБК");
                // A twenty-digit budget code typed into the code field.
                Type(shell, Field<Control>(editor, "кодTextEdit"), "90107020000000000244");
                Type(shell, Field<Control>(editor, "названиеTextEdit"), "Закупка товаров");
                SaveAndWaitClosed(shell, editor);

                // Checked on the server through the КБК service.
                Assert.Contains(shell.ServiceFactory.GetКБКService().GetAll(), k => k.Код == "90107020000000000244");

                // an expense article put under another one chosen from its "Главная статья" list, and reopened with it
                var статьи = shell.ServiceFactory.GetСтатьяService();
                // The parent article is added through the service, so it appears in the lookup's
                // list.
                статьи.Add(new Статья("226") { Описание = "Прочие работы, услуги" }, true);
                editor = AddFromList(shell, "Статьи расходов");
                Type(shell, Field<Control>(editor, "кодEdit"), "2261");
                // The lookup wraps a ComboBox; Single fails if it holds none or several.
                var главная = shell.Invoke(() => All(Field<Control>(editor, "главнаяСтатьяLookup")).OfType<ComboBox>().Single());
                shell.Invoke(() =>
                {
                    // The list is opened around the selection and closed after it, as when a user
                    // picks from the open list.
                    главная.DroppedDown = true;
                    // Items show as "code - description"; IndexOf returns -1 when the text is
                    // missing, which leaves nothing selected.
                    главная.SelectedIndex = главная.Items.Cast<object>().Select(x => x.ToString()).ToList().IndexOf("226 - Прочие работы, услуги");
                    главная.DroppedDown = false;
                });
                SaveAndWaitClosed(shell, editor);
                // The null-conditional gives null when no parent was saved, so the failure shows a
                // null rather than throwing.
                Assert.Equal("226", статьи.GetAll().Single(x => x.Код == "2261").ГлавнаяСтатья?.Код);
                var doc = shell.Invoke(() => shell.MainForm.DocumentManager.View.Documents.Last());
                // The new article's row is focused in the list tab, so its open command reopens
                // the saved article.
                editor = Opens(shell, shell.Invoke(() => MainShellTests.MenuItems(doc.Control).First(i => i.Text == "Открыть")).PerformClick);
                // The reopened editor's lookup shows the parent in the same "code - description"
                // form.
                Assert.Equal("226 - Прочие работы, услуги", shell.Invoke(() => All(Field<Control>(editor, "главнаяСтатьяLookup")).OfType<ComboBox>().Single().Text));
                shell.Invoke(() => editor.Close());
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C36_a_user_added_in_the_user_list_with_two_customers_is_stored_and_one_customer_taken_away_again()
        {
            using (var shell = new ClientShell(server))
            {
                // two customers to give the user (the server is shared by the collection: they go again at the end)
                var заказчики = shell.ServiceFactory.GetЗаказчикService();
                // Add returns the added object with a nullable Id; Get reloads it from the server.
                var a = заказчики.Get(заказчики.Add(new Заказчик("МБУ «Школа № 3»") { ИНН = "7701123451", КПП = "770101001" }, true).Id.Value);
                var b = заказчики.Get(заказчики.Add(new Заказчик("МБУ «Школа № 4»") { ИНН = "7701543216", КПП = "770101001" }, true).Id.Value);
                var editor = AddFromList(shell, "Пользователи");
                Type(shell, Field<Control>(editor, "loginTextEdit"), "buyer1");
                Type(shell, Field<Control>(editor, "passwordTextEdit"), "s3cret");
                // Toggles both customers' ticks; both start unticked in a new user's editor.
                Click(shell, Field<DevExpress.XtraEditors.CheckedListBoxControl>(editor, "заказчикиCheckedListBox"), a.Наименование, b.Наименование);
                SaveAndWaitClosed(shell, editor);

                var users = shell.ServiceFactory.GetSecurityUserService();
                var added = users.GetAll().Single(u => u.Login == "buyer1");
                // The expected ids are not sorted, so this relies on a's id being the smaller of
                // the two, as a was added first.
                Assert.Equal(new[] { a.Id, b.Id }, added.Заказчики.Select(z => z.Id).OrderBy(x => x));
                // opened again (the new row is focused): its login and both customers shown, one customer taken away
                var doc = shell.Invoke(() => shell.MainForm.DocumentManager.View.Documents.Last());
                var open = shell.Invoke(() => MainShellTests.MenuItems(doc.Control).First(i => i.Text == "Открыть"));
                editor = Opens(shell, open.PerformClick);
                var list = Field<DevExpress.XtraEditors.CheckedListBoxControl>(editor, "заказчикиCheckedListBox");
                Assert.Equal("buyer1", shell.Invoke(() => Field<Control>(editor, "loginTextEdit").Text));
                // Ticked items sorted by text; a's name sorts before b's, matching the expected
                // order.
                Assert.Equal(new[] { a.Наименование, b.Наименование }, shell.Invoke(() =>
                    Enumerable.Range(0, list.ItemCount).Where(list.GetItemChecked).Select(list.GetItemText).OrderBy(x => x).ToList()));
                // A second toggle of a unticks it, leaving only b.
                Click(shell, list, a.Наименование);
                SaveAndWaitClosed(shell, editor);

                // Only b's id remains linked to the user on the server.
                Assert.Equal(new[] { b.Id }, users.Get(added.Id).Заказчики.Select(z => z.Id));
                // a user list turns on sign-in rules: the user goes again, and its customers after it
                users.Delete(added.Id);
                заказчики.Delete(a.Id);
                заказчики.Delete(b.Id);
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>Clicks the named items of a checked list (a click toggles the tick).</summary>
        private static void Click(ClientShell shell, DevExpress.XtraEditors.CheckedListBoxControl list, params string[] items) => shell.Invoke(() =>
        {
            // Each item is found by exact text, Single failing if absent or duplicated, and its
            // tick flipped: ticked becomes unticked and the reverse.
            foreach (var item in items)
            {
                var i = Enumerable.Range(0, list.ItemCount).Single(x => list.GetItemText(x) == item);
                list.SetItemChecked(i, !list.GetItemChecked(i));
            }
        });

        [Fact]
        public void C37_a_feature_chosen_in_the_features_dialog_is_kept_on_the_server_and_the_user_told_to_reopen_forms()
        {
            using (var shell = new ClientShell(server))
            {
                // The features dialog opens as a tab; its Form is the dialog whose fields are
                // read.
                var dialog = OpensTab(shell, Clicker(shell, "Выбор используемых функций")).Form;
                var subdivisions = Field<DevExpress.XtraEditors.CheckEdit>(dialog, "подразделенияCheckBox");
                // The check box must lie inside the dialog's layout control, so a user can reach
                // it.
                Assert.True(shell.Invoke(() => MainShellTests.Inside(dialog.Controls.OfType<DevExpress.XtraLayout.LayoutControl>().Single(), subdivisions)), "the box lies outside the dialog");
                // The current value is read and flipped, so the test works whichever state the
                // shared server holds, and restored at the end.
                var was = shell.Invoke(() => subdivisions.Checked);
                shell.Invoke(() => subdivisions.Checked = !was);

                // The OK click saves and shows a notice form, which Opens waits for.
                var notice = Opens(shell, Field<Button>(dialog, "okButton").PerformClick);

                Assert.Equal("Изменение используемых функций", shell.Invoke(() => notice.Text));
                shell.Invoke(() => notice.Close());
                // Settings read straight from the server's key-value storage, not from the dialog.
                var stored = new Costs.Infrastructure.Настройки.ModuleSettings(shell.ServiceFactory.GetKeyValueStorage());
                Assert.Equal(!was, stored.Подразделения);
                // the server is shared by the collection: the setting goes back
                stored.Подразделения = was;
                // SaveTo writes the restored value back to the same storage.
                stored.SaveTo(shell.ServiceFactory.GetKeyValueStorage());
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C37_the_law_switched_to_223_in_the_features_dialog_brings_the_223_buttons_and_back_to_44_takes_them_away()
        {
            using (var shell = new ClientShell(server))
            {
                // True when any main-window menu item with that trimmed caption is Available;
                // several items may share a caption, and one is enough.
                bool Shown(string caption) => shell.Invoke(() => MainShellTests.MenuItems(shell.MainForm).Where(i => i.Text.Trim() == caption).Any(i => i.Available));
                void ChooseLaw(string law)
                {
                    // Each choice reopens the features dialog as a new tab.
                    var dialog = OpensTab(shell, Clicker(shell, "Выбор используемых функций")).Form;
                    var layout = shell.Invoke(() => dialog.Controls.OfType<DevExpress.XtraLayout.LayoutControl>().Single());
                    var combo = Field<DevExpress.XtraEditors.ComboBoxEdit>(dialog, "законComboBoxEdit");
                    // The law's box must lie both inside the layout control and inside the main
                    // window.
                    Assert.True(shell.Invoke(() => MainShellTests.Inside(layout, combo) && MainShellTests.Inside(shell.MainForm, combo)), "the law's box lies outside the dialog");
                    // Index of the item whose text equals the law; Single throws when none
                    // matches.
                    shell.Invoke(() => combo.SelectedIndex = Enumerable.Range(0, combo.Properties.Items.Count).Single(i => combo.Properties.Items[i].ToString() == law));
                    // OK shows the notice, which is closed at once.
                    var notice = Opens(shell, Field<Button>(dialog, "okButton").PerformClick);
                    shell.Invoke(() => notice.Close());
                }

                // Under the default law the schedule button is shown.
                Assert.True(Shown("План-график"));
                // Choosing 223-ФЗ shows both 223 items and hides the schedule.
                ChooseLaw("223-ФЗ");
                Assert.True(Shown("Ежемесячный отчет по 223-ФЗ"));
                Assert.True(Shown("План закупок (223-ФЗ)"));
                Assert.False(Shown("План-график"));
                // The stored law changed on the server as well.
                Assert.Equal(global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_223, new Costs.Infrastructure.Настройки.ModuleSettings(shell.ServiceFactory.GetKeyValueStorage()).ИспользуемыйЗакон);

                // Switching back to 44-ФЗ reverses the menu changes.
                ChooseLaw("44-ФЗ");
                Assert.False(Shown("Ежемесячный отчет по 223-ФЗ"));
                Assert.False(Shown("План закупок (223-ФЗ)"));
                Assert.True(Shown("План-график"));
                // shown again, the ribbon button keeps its caption with its image
                Assert.True(shell.Invoke(() => MainShellTests.MenuItems(shell.MainForm).Where(i => i.Text.Trim() == "План-график" && i.Available).All(i => (i.DisplayStyle & ToolStripItemDisplayStyle.Text) != 0)));
                // The law is back at 44-ФЗ, so the shared server ends this test as it started.
                Assert.Equal(global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44, new Costs.Infrastructure.Настройки.ModuleSettings(shell.ServiceFactory.GetKeyValueStorage()).ИспользуемыйЗакон);
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C38_a_proxy_set_in_the_network_settings_is_shown_again_when_they_reopen()
        {
            using (var shell = new ClientShell(server))
            {
                var dialog = Opens(shell, Clicker(shell, "Настройки сети"));
                // The proxy is turned on before address and port are typed.
                shell.Invoke(() => Field<CheckBox>(dialog, "useProxy").Checked = true);
                Type(shell, Field<Control>(dialog, "addressBox"), "proxy.local");
                Type(shell, Field<Control>(dialog, "portBox"), "3128");
                // The dialog's save button stores the values and closes it.
                SaveAndWaitClosed(shell, dialog);

                // Reopened from the same menu item, the dialog reads the stored values again.
                var again = Opens(shell, Clicker(shell, "Настройки сети"));
                Assert.True(shell.Invoke(() => Field<CheckBox>(again, "useProxy").Checked));
                Assert.Equal("proxy.local", shell.Invoke(() => Field<Control>(again, "addressBox").Text));
                Assert.Equal("3128", shell.Invoke(() => Field<Control>(again, "portBox").Text));
                shell.Invoke(() => again.Close());
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C38_a_skin_chosen_in_the_skin_gallery_is_the_one_shown_chosen_after_a_restart()
        {
            // A private settings folder named from the first eight hex digits of a GUID, shared by
            // both clients below.
            var config = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "client-shell-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            try
            {
                // The first client clicks the skin item and is disposed at once, so the choice is
                // written into the folder on exit.
                using (var shell = new ClientShell(server, config))
                    shell.Invoke(Clicker(shell, "Office 2013"));
                // the client started again over the same settings folder: its skin galleries tick the skin saved on exit
                using (var shell = new ClientShell(server, config))
                {
                    // Skin items ticked under the appearance menu; Distinct merges galleries that
                    // list the same skin, so exactly one name must be ticked.
                    Assert.Equal(new[] { "Office 2013" }, shell.Invoke(() => MainShellTests.MenuItems(shell.MainForm).OfType<ToolStripMenuItem>()
                        .Where(i => i.OwnerItem?.Text == "Оформление" && i.Checked).Select(i => i.Text).Distinct().ToList()));
                    Assert.Empty(shell.UiErrors);
                }
            }
            finally
            {
                // Deletes the settings folder and its files whether or not the test passes.
                System.IO.Directory.Delete(config, true);
            }
        }

        [Fact]
        public void C39_the_connections_dialog_lists_the_running_workplace()
        {
            using (var shell = new ClientShell(server))
            // as the start registers its session before the licence check
            using (new ConnectionsManager(shell.ServiceFactory.GetConnectionsRemoteService(), Costs.Controls.GlobalFormObjects.SessionId))
            {
                // Opens the connections dialog from the main window.
                var dialog = Opens(shell, Clicker(shell, "Подключения"));
                // The dialog's grid and refresh button, each expected exactly once.
                var grid = shell.Invoke(() => All(dialog).OfType<DataGridView>().Single());
                var refresh = shell.Invoke(() => All(dialog).OfType<Button>().Single(b => b.Text == "Обновить"));

                Assert.True(shell.WaitFor(() =>
                {
                    // Refresh is clicked on every poll, and a row counts when any cell equals this
                    // machine's name.
                    refresh.PerformClick();
                    return grid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, Environment.MachineName)));
                }, Wait));
                // Closing the dialog is what writes its layout file.
                shell.Invoke(() => dialog.Close());
                // its layout is kept in a settings file named for it
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(shell.ConfigDir, "ConnectionsView.xml")), string.Join(", ", System.IO.Directory.GetFiles(shell.ConfigDir)));
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C40_the_licence_dialog_shows_no_licence_and_a_typed_key_is_refused()
        {
            using (var shell = new ClientShell(server))
            {
                var dialog = Opens(shell, Clicker(shell, "Лицензия"));
                // No licence is installed on the test server, so the current licence box says none
                // was found.
                Assert.Contains("Лицензия не найдена", shell.Invoke(() => Field<Control>(dialog, "currentLicenseTextBox").Text));
                // A typed key that the licence request refuses.
                Type(shell, Field<Control>(dialog, "keyTextBox"), "AAAA-BBBB-CCCC");

                // OK sends the key and shows the refusal as a new form.
                var refusal = Opens(shell, Field<Button>(dialog, "okButton").PerformClick);

                Assert.Equal("Запрос лицензии", shell.Invoke(() => refusal.Text));
                shell.Invoke(() => refusal.Close());
                // The licence dialog stays open after the refusal.
                Assert.True(shell.Invoke(() => dialog.Visible));
                // The server still reports that running is not allowed.
                Assert.False(shell.ServiceFactory.GetUtilityService().GetLicenseInfo().AllowedRun);
                shell.Invoke(() => dialog.Close());
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C41_an_update_check_without_a_licence_gets_no_update_information_and_says_so()
        {
            using (var shell = new ClientShell(server))
            {
                // the server hands out update information only under a licence (none here: the check stays in force)
                var info = Newtonsoft.Json.Linq.JObject.Parse(server.Http.GetStringAsync("api/Updates/GetUpdateInfo").Result)["UpdateInfo"];
                // A missing UpdateInfo property and a JSON null are both accepted.
                Assert.True(info == null || info.Type == Newtonsoft.Json.Linq.JTokenType.Null);

                // Posted, then the dialog is found by its title rather than through Opens.
                shell.Post(Clicker(shell, "Проверить обновление"));
                Form dialog = null;
                Assert.True(shell.WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Проверка обновления")) != null, Wait));

                Assert.Equal("Проверка обновления", shell.Invoke(() => dialog.Text));
                // No update information form was opened.
                Assert.DoesNotContain(shell.Invoke(() => Application.OpenForms.Cast<Form>().ToList()), f => f.GetType().Name == "UpdateInformationForm");
                shell.Invoke(() => dialog.Close());
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C42_C43_C45_news_the_help_page_and_the_dev_browser_open()
        {
            using (var shell = new ClientShell(server))
            {
                // the start opened the news; closed, the help page's button opens it again
                var view = shell.Invoke(() => shell.MainForm.DocumentManager.View);
                // Closes the news tab the start opened; Single fails unless there is exactly one.
                shell.Invoke(() => view.Close(view.Documents.Single(d => d.Control.GetType().Name == "WebNewsView")));
                var news = OpensTab(shell, Clicker(shell, "Новости"));
                Assert.Equal("WebNewsView", shell.Invoke(() => news.Control.GetType().Name));
                // The program version as shown in the help control's version editor.
                var version = shell.Invoke(() => All(shell.MainForm).OfType<Costs.Presentation.Forms.MainForm.ПомощьControl>().Single().textEditВерсияПрограммы.Text);
                // The version field contains the expected version string.
                Assert.Contains("26.9.2", version);
                // The dev browser opens as its own tab.
                var browser = OpensTab(shell, Clicker(shell, "Browser"));
                Assert.Equal("BrowserView", shell.Invoke(() => browser.Control.GetType().Name));

                // the help page opened from the application menu: every one of its buttons inside the window
                shell.Invoke(() => MainShellTests.Buttons(shell.MainForm.Ribbon).Single(b => b.Text == "Файл").PerformClick());
                var backstage = shell.Invoke(() => All(shell.MainForm).OfType<DevExpress.XtraBars.Ribbon.BackstageViewControl>().Single());
                shell.Invoke(() => MainShellTests.Buttons(backstage).Single(b => b.Text == "Помощь").PerformClick());
                var help = shell.Invoke(() => All(shell.MainForm).OfType<Costs.Presentation.Forms.MainForm.ПомощьControl>().Single());
                // Polls until the help page is visible and every button lies inside the main
                // window; the failure message lists the buttons outside.
                Assert.True(shell.WaitFor(() => help.Visible && MainShellTests.Buttons(help).All(b => MainShellTests.Inside(shell.MainForm, b)), Wait),
                    shell.Invoke(() => string.Join(", ", MainShellTests.Buttons(help).Where(b => !MainShellTests.Inside(shell.MainForm, b)).Select(b => b.Text))));
                // The help page has sixteen buttons in all.
                Assert.Equal(16, shell.Invoke(() => MainShellTests.Buttons(help).Count()));
                // a click on the program's version there opens the About box
                var about = Opens(shell, () => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(help.textEditВерсияПрограммы.MaskBox, new object[] { EventArgs.Empty }));
                // The About box implements the program-information view interface.
                Assert.IsAssignableFrom<Costs.Presentation.Rebranding.SplashScreen.IИнформацияОПрограммеView>(about);
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C44_the_legal_reference_resolves_its_links_from_the_configuration_the_server_took_from_outside()
        {
            // the server's periodic task: fetch the outside services' link configuration when newer than its own
            server.Container.Resolve<Costs.Server.Tasks.ExternalConfigsUpdater>().UpdateAll();
            using (var shell = new ClientShell(server))
            {
                // built as the main presenter builds it for the backstage button
                var nss = new Costs.Presentation.Presenters.Presenters.СправочноПравоваяСистемаНССPresenter(
                    shell.UIFactory.CreateСправочноПравоваяСистемаPresenter, shell.ServiceFactory.GetExternalConfigsRemoteService());

                // A restriction value resolves to its own article link; the null-conditional turns
                // a missing link into null, failing the comparison.
                Assert.Equal("http://127.0.0.1:33190/eeo/links/44fz/st30", nss.GetUrl(Costs.Domain.Ограничения.СМП)?.ToString());
                // The 223 law value resolves to the 223-FZ reference link.
                Assert.Equal("http://127.0.0.1:33190/eeo/links/223fz", nss.GetUrl(global::Mirivex.Domain.Standard_1_2.Закон.VO223)?.ToString());
                // the law the settings hold (44-ФЗ, as the features dialog stores it) resolves to the 44-FZ reference,
                // which the button's handler opens (in the browser: none on this machine, so the client copies the address and
                // says so)
                var law = new Costs.Infrastructure.Настройки.ModuleSettings(shell.ServiceFactory.GetKeyValueStorage()).ИспользуемыйЗакон;
                // The settings hold 44-ФЗ, as the features dialog stores it.
                Assert.Equal(global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44, law);
                // That law resolves to the general 44-FZ reference link.
                Assert.Equal("http://127.0.0.1:33190/eeo/links/44fz", nss.GetUrl(law)?.ToString());
                // The main window's button shows a message form instead of a browser.
                var message = Opens(shell, Clicker(shell, "Справочно-правовая система"));
                // The message's title says the browser cannot be opened.
                Assert.Equal("Браузер не открывается", shell.Invoke(() => message.Text));
                shell.Invoke(() => message.Close());
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
