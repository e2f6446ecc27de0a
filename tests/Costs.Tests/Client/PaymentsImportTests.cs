/*
 * Drives the payment import window end to end through the client shell. It writes an .xlsx to the
 * temp folder with NPOI, saves a customer and a purchase whose contract carries the number the
 * valid row names, and opens the import window. It clicks the sample link with xdotool and checks
 * the saved file matches the sample. It then hands the sheet to the view by raising its private
 * FileChosen event, reads the fault counts, clicks load, and checks that only the valid row became
 * a payment on the contract. Private controls are reached by reflection through their field names,
 * so renaming those fields breaks the test only at run time.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Presentation.ИмпортОплат;
using Costs.Tests.Server;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>
    /// C10, payments imported from an Excel sheet, from just behind the licence check: the import window as the register
    /// opens it, the sheet chosen, the rows checked against the contracts on the in-process server, the valid ones saved.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class PaymentsImportTests
    {
        /// <summary>
        /// The shared fixture from ServerCollection, passed to each ClientShell so the client talks
        /// to that server.
        /// </summary>
        private readonly ServerFixture server;

        public PaymentsImportTests(ServerFixture server) => this.server = server;

        /// <summary>
        /// A wrong field name makes GetField return null and GetValue then throws
        /// NullReferenceException; a wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>A sheet as a user's bank export gives it: a header row, then one payment a row (empty cells left blank).</summary>
        private static string Sheet(params object[][] rows)
        {
            // Value c of a row is written to column c, so each row must follow the header's order:
            // date, document number, amount, contract number.
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var sheet = book.CreateSheet("Оплаты");
            var date = book.CreateCellStyle();
            date.DataFormat = book.CreateDataFormat().GetFormat("dd.MM.yyyy");
            var header = new object[] { "Дата документа", "Номер документа", "Сумма", "Номер договора" };
            var all = new[] { header }.Concat(rows).ToList();
            for (var r = 0; r < all.Count; r++)
            {
                var row = sheet.CreateRow(r);
                for (var c = 0; c < all[r].Length; c++)
                {
                    // A null leaves the cell uncreated rather than holding an empty string; the
                    // row without an amount relies on this.
                    if (all[r][c] == null) continue;
                    var cell = row.CreateCell(c);
                    // Only double, DateTime and string are handled; any other type fails the
                    // string cast. Dates get the dd.MM.yyyy style so Excel shows them as dates
                    // rather than serial numbers.
                    if (all[r][c] is double d) cell.SetCellValue(d);
                    else if (all[r][c] is DateTime t) { cell.SetCellValue(t); cell.CellStyle = date; }
                    else cell.SetCellValue((string)all[r][c]);
                }
            }
            // An 8-character random suffix keeps repeated runs from writing to the same file.
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "payments-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xlsx");
            using (var file = System.IO.File.Create(path))
                book.Write(file);
            return path;
        }

        [Fact]
        public void C10_payments_from_an_excel_sheet_are_saved_to_the_contract_found_by_its_number_and_faulty_rows_are_reported_not_saved()
        {
            // Row one is valid, row two has no amount, and row three names a contract number this
            // test never saves. That makes one payment to load and one fault of each kind.
            var path = Sheet(
                new object[] { new DateTime(2026, 4, 10), "ПП-301", 12500.0, "Д-55/2026" },
                new object[] { new DateTime(2026, 4, 11), "ПП-302", null, "Д-55/2026" },
                new object[] { new DateTime(2026, 4, 12), "ПП-303", 700.0, "Д-404/2026" });
            using (var shell = new ClientShell(server))
            {
                var заказчик = new Заказчик("МБУ «Центр закупок»") { ИНН = "7702345671", КПП = "770201001" };
                Assert.False(shell.ServiceFactory.GetЗаказчикService().Add(заказчик, true).IsFail);
                // First throws if no procurement method under ФЗ_44 is seeded on the server.
                var способ = shell.ServiceFactory.GetСпособЗакупкиService().GetAll().First(x => x.Закон == global::Mirivex.Domain.Standard_1_2.Закон.ФЗ_44);
                // The contract number set here is what the sheet's contract column is matched
                // against.
                var закупка = new Закупка(способ, заказчик, new Costs.Domain.Контракты.Контракт(null, new DateTime(2026, 3, 1)) { НомерДоговора = "Д-55/2026" });
                var saved = shell.ServiceFactory.GetЗакупкаService().Save(закупка, true);
                Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());

                // the register's "load payments from a file" opens the import window; the sheet is chosen right away
                var view = shell.Invoke(() =>
                {
                    // Single throws unless exactly one import window is visible after Run.
                    shell.UIFactory.CreateИмпортОплатИзExcelPresenter().Run();
                    return Application.OpenForms.OfType<ИмпортОплатИзExcelView>().Single(f => f.Visible);
                });
                // Шаг 1's "(скачать пример)": the sample the installer put in the user's application data is saved where the user says
                var sample = System.IO.Path.Combine(ApplicationsConstants.CostsPaths.ЭкономЭкспертДоговорыRoamingAppData, "Интеграция", "оплаты", "ОплатыNew.xls");
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(sample));
                // Copies the sample from the test output folder into roaming application data, so
                // the link finds it there.
                System.IO.File.Copy(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(ClientShell).Assembly.Location), "Интеграция", "оплаты", "ОплатыNew.xls"), sample, true);
                var example = Field<DevExpress.XtraEditors.LabelControl>(view, "labelControlExcelExample");
                // The point is 20 px in from the label's left edge and halfway down. It is
                // converted to screen coordinates because xdotool moves the real pointer.
                var at = shell.Invoke(() => example.PointToScreen(new System.Drawing.Point(20, example.Height / 2)));
                ClientStartExeTests.Xdotool($"mousemove --sync {at.X} {at.Y} click 1");
                Assert.True(shell.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Text == "Save As"), TimeSpan.FromSeconds(30)), "no save dialog");
                var copy = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "payments-sample-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xls");
                // Typing the path into the dialog's focused field and pressing Return confirms the
                // save.
                ClientStartExeTests.Xdotool("type --delay 20 " + copy);
                ClientStartExeTests.Xdotool("key Return");
                // A byte comparison proves the saved file is the sample, not just some file at
                // that path.
                Assert.True(shell.WaitFor(() => System.IO.File.Exists(copy) && System.IO.File.ReadAllBytes(copy).SequenceEqual(System.IO.File.ReadAllBytes(sample)), TimeSpan.FromSeconds(30)), "the sample was not saved");

                shell.Invoke(() =>
                {
                    // Calls the event's backing delegate directly instead of going through a file
                    // dialog. GetValue returns null if FileChosen has no subscriber, and the
                    // DynamicInvoke call then throws.
                    var chosen = (MulticastDelegate)typeof(ИмпортОплатИзExcelView).GetField("FileChosen", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    chosen.DynamicInvoke(view, new global::Mirivex.UICommon.ObjectEventArgs<string>(path));
                });

                // the "all records" page counts each fault of the rows left as they are
                var validation = Field<ИмпортОплатValidationResultControl>(view, "импортОплатValidationResultControl");
                var faults = shell.Invoke(() =>
                {
                    var tabs = Field<TabControl>(validation, "tabControl");
                    tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(x => x.Text == "Ошибки всех записей");
                    // Sorting makes the comparison independent of the order in which the faults
                    // are listed.
                    return Field<ListBox>(validation, "allErrorsList").Items.Cast<string>().OrderBy(x => x).ToList();
                });
                Assert.Equal(new[] { "Контракт не найден: 1", "Необходимо указать сумму оплаты: 1" }, faults);

                // the load ends in a message with the counts: it runs on from the click while the test closes the message
                var load = Field<Button>(view, "загрузитьButton");
                // Both buttons must lie inside the view, and load inside the main form, so that a
                // real click would reach them.
                Assert.True(shell.Invoke(() => MainShellTests.Inside(view, load) && MainShellTests.Inside(view, Field<Button>(view, "отменаButton")) && MainShellTests.Inside(shell.MainForm, load)),
                    "Загрузить or Отмена lies outside the window");
                // Post returns without waiting, so this thread can poll for the message box while
                // the click handler is still blocked showing it.
                shell.Post((Action)load.PerformClick);
                Form message = null;
                // On timeout, the failure text lists the UI errors and every open form by type and
                // title.
                Assert.True(shell.WaitFor(() => (message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Информация")) != null, TimeSpan.FromSeconds(60)),
                    string.Join("\n", shell.UiErrors) + string.Join("|", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text)));
                // If the form has no msgbox_text field, the ?. yields null and the assertion below
                // fails.
                var text = shell.Invoke(() => message.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(message) as string);
                shell.Invoke(() => message.Close());
                // Only the valid row is counted; the two faulty rows appear in neither figure.
                Assert.Equal("Успешно загружено: 1. Не загружено: 0", text);

                // The purchase is reloaded from the server, so this checks what was stored. Single
                // fails if anything other than exactly one payment document exists.
                var оплата = Assert.Single(shell.ServiceFactory.GetЗакупкаService().Get(saved.Закупка.Id).Контракт.GetДокументыОбОплате());
                // The sheet's double 12500.0 must arrive as the decimal 12500.
                Assert.Equal(12500m, оплата.ФактическиОплачено);
                Assert.Equal(new DateTime(2026, 4, 10), оплата.Дата);
                // Any exception caught on the UI thread during the run fails the test here.
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
