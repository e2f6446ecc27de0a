/*
 * Drives the price calculators, classifiers, web tools and searches of the client against an
 * in-process server. For the calculators it checks the figures the UI computes and saves, and the
 * print forms it writes. For the lookups it checks that they open, search and follow links. Each
 * test builds its own ClientShell on the shared ServerFixture. It opens screens by raising the
 * main form's events or pressing toolbar buttons, does UI work through shell.Invoke or shell.Post,
 * and polls with shell.WaitFor. Input goes three ways: straight into editor properties, as key
 * messages into grid editors through TypeCell, or as real mouse clicks through xdotool
 * (ClickComboEntry and ClickLink). Print reads back the Excel reports from the reports folder.
 * Saved results are checked through the server's remote services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.НМЦК.АнализРынка;
using Costs.Presentation.Forms.НМЦК.МедИзделия;
using Costs.Presentation.Forms.НМЦК.ПВХ;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Presentation.View.Dictionary.ЛекарственныйПрепаратDictionary;
using Costs.Tests.Server;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>
    /// C14-C22 behind the licence check (<see cref="ClientShell"/> over the in-process server): the price calculators
    /// compute from the figures entered and save through the server; the web tools, classifiers and searches open.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class NmckAndSearchTests
    {
        private readonly ServerFixture server;

        public NmckAndSearchTests(ServerFixture server) => this.server = server;

        /// <summary>Raises an event of <paramref name="target"/> as its own control would (the event's delegate field).</summary>
        private static void Raise(object target, string eventName, EventArgs args = null)
        {
            // The type chain is walked upward because GetField on a derived type does not return
            // private fields declared by its base classes.
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                // A field-like event keeps its delegate in a field of the same name, so that field
                // is looked up instead of the event.
                var field = t.GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    ((Delegate)field.GetValue(target))?.DynamicInvoke(target, args ?? EventArgs.Empty);
                    return;
                }
            }
            // Reached only when no type from target's runtime type up to object declares a field
            // with that name.
            throw new MissingMemberException(target.GetType().Name, eventName);
        }

        /// <summary>The editor's OK (Сохранить) button.</summary>
        private static void ClickOk(Control editor) =>
            typeof(Costs.Controls.EditorViewBase).GetMethod("FireOkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(editor, null);

        /// <summary>
        /// The control hosted by the shell's active tab: the screen most recently opened or
        /// activated.
        /// </summary>
        private static Control ActiveScreen(ClientShell shell) =>
            shell.Invoke(() => shell.MainForm.DocumentManager.View.ActiveDocument.Control);

        /// <summary>
        /// Runs <paramref name="print"/> on the UI thread without waiting (a print form may ask first) and reads back (NPOI) the
        /// report it writes: a new file named <paramref name="name"/>* in the reports folder whose cells hold <paramref name="value"/>;
        /// returns the texts of its cells. With <paramref name="continueOnWarnings"/> the user answers the calculation's
        /// warnings ("ignore the warnings and go on?") with OK.
        /// </summary>
        internal static List<string> Print(ClientShell shell, Action print, string name, string value, bool continueOnWarnings = false)
        {
            // The report folder is created if missing, and its matching files are listed before
            // printing. Only files that appear after that count as the report.
            var reports = global::Mirivex.Clr.DirectoryAndFileUtilities.ReportsPath;
            System.IO.Directory.CreateDirectory(reports);
            var before = System.IO.Directory.GetFiles(reports, name + "*");
            // Post, not Invoke: a print action can show a modal question, and a blocking call
            // would not return until that question is answered.
            shell.Post(print);
            List<string> cells = null;
            shell.WaitFor(() =>
            {
                // The warnings question is looked up on each poll. When continueOnWarnings is set,
                // its OK button is clicked through Post, so the modal dialog can close while the
                // print goes on.
                var question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Предупреждения" && f.Visible);
                if (continueOnWarnings && question != null)
                    shell.Post((Action)(() => Descendants(question).OfType<Button>().First(b => b.Text == "OK").PerformClick()));
                // Of the new files, the first one that reads as a workbook and has a cell
                // containing value is taken. Files still being written give null from Cells and
                // are tried again on the next poll.
                return (cells = System.IO.Directory.GetFiles(reports, name + "*").Except(before).Select(Cells)
                    .FirstOrDefault(c => c != null && c.Any(t => t.Contains(value)))) != null;
            }, TimeSpan.FromSeconds(60));
            // On failure the message lists the UI errors and every other open form: its type,
            // caption, up to 20 non-empty control texts, and its private string fields. A report
            // held up by a dialog can then be traced.
            Assert.True(cells != null, "no " + name + " report holding " + value + "; " + string.Join("; ", shell.UiErrors)
                + string.Join("; ", shell.Invoke(() => Application.OpenForms.Cast<Form>().Where(f => f != shell.MainForm)
                    .Select(f => f.GetType().Name + "[" + f.Text + "] " + string.Join(",", Descendants(f).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)).Take(20))
                        + string.Join(",", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)))).ToList())));
            // Every cell's text from all sheets, in row order. Callers compare positions within it
            // (IndexOf) as well as contents.
            return cells;
        }

        /// <summary>
        /// Reads every cell of every sheet as the text NPOI shows for it.
        /// </summary>
        private static List<string> Cells(string file)
        {
            try
            {
                using (var stream = System.IO.File.OpenRead(file))
                {
                    var book = NPOI.SS.UserModel.WorkbookFactory.Create(stream);
                    // With the invariant culture, decimals come out with a point, which is why the
                    // tests look for texts such as "36.3" and "104.5".
                    var formatter = new NPOI.SS.UserModel.DataFormatter(System.Globalization.CultureInfo.InvariantCulture);
                    return Enumerable.Range(0, book.NumberOfSheets).SelectMany(i => book.GetSheetAt(i).Cast<NPOI.SS.UserModel.IRow>())
                        .SelectMany(r => r.Cells).Select(c => formatter.FormatCellValue(c)).ToList();
                }
            }
            catch (Exception e) when (e is System.IO.IOException || e is InvalidOperationException || e is ArgumentException)
            {
                // not yet written in full
                return null;
            }
        }

        /// <summary>
        /// The editor is filled through its properties and saved with OK. The row's price must be
        /// 100 × 1.10 × 1.04 = 114.40 and the sum 114.40 × 3 = 343.20.
        /// </summary>
        [Fact]
        public void Pvh_calculation_from_the_menu_register_computes_price_times_coefficients_and_is_saved_on_the_server()
        {
            using (var shell = new ClientShell(server))
            {
                // Raising the main form's event opens the register exactly as its menu entry
                // would.
                shell.Invoke(() => Raise(shell.MainForm, "OpenРасчетНМЦКПвхClicked"));
                var register = ActiveScreen(shell);
                Assert.IsType<РасчетНМЦКПвхDictionaryView>(register);
                shell.Invoke(shell.ToolbarButton(register, "Добавить"));
                // Добавить, run through Invoke, opens the editor at once as the active tab. IsType
                // both checks and casts it.
                var editor = Assert.IsType<РасчетНмцкПвхEditView>(ActiveScreen(shell));

                var row = new СтрокаРасчетаНМЦКПвх
                {
                    Название = "Катетер", СредневзвешеннаяЦена = 100m, КоэффициентЛокализации = 1.10m, КоэффициентИнфляции = 1.04m,
                    Количество = 3m
                };
                shell.Invoke(() =>
                {
                    editor.Название.Value = "ПВХ тест";
                    editor.СтрокиРасчета.Value = new List<СтрокаРасчетаНМЦКПвх> { row };
                    ClickOk(editor);
                });

                // The saved calculation is fetched through the server's own service. Single
                // requires exactly one calculation with this name on the server.
                var saved = shell.ServiceFactory.GetРасчетНМЦКПвхRemoteService().GetAll().Single(x => x.Название == "ПВХ тест");
                var savedRow = shell.ServiceFactory.GetРасчетНМЦКПвхRemoteService().Get(saved.Id).СтрокиРасчета.Single();
                Assert.Equal(114.40m, savedRow.Цена);
                Assert.Equal(343.20m, shell.ServiceFactory.GetРасчетНМЦКПвхRemoteService().Get(saved.Id).СуммаНМЦК);
                Assert.Empty(shell.UiErrors);
            }
        }
        [Fact]
        public void Market_analysis_and_medical_device_calculations_take_the_chosen_aggregate_of_the_offers_and_are_saved_on_the_server()
        {
            using (var shell = new ClientShell(server))
            {
                // the registers the web calculators open ("Расчеты"), then "Добавить"
                shell.Invoke(() => shell.UIFactory.CreateРасчетНМЦКАнализРынкаDictionary().RunAsDictionary(false));
                var marketRegister = ActiveScreen(shell);
                // Posted rather than invoked, because the first editor shows its instructions form
                // before it opens, and the wait must happen outside that call.
                shell.Post(shell.ToolbarButton(marketRegister, "Добавить"));
                // the first editor shown brings up the calculation instructions once: the user closes them
                Assert.True(shell.WaitFor(() => Application.OpenForms.OfType<ИнструкцияПоРасчёту>().Any(), TimeSpan.FromSeconds(30)));
                // Once the instructions form is closed, the editor itself becomes the active tab.
                // The next wait waits for exactly that.
                shell.Invoke(() => Application.OpenForms.OfType<ИнструкцияПоРасчёту>().Single().Close());
                Assert.True(shell.WaitFor(() => ActiveScreen(shell) is РасчетНМЦКАнализРынкаEditView, TimeSpan.FromSeconds(30)));
                var market = (РасчетНМЦКАнализРынкаEditView)ActiveScreen(shell);
                shell.Invoke(() =>
                {
                    market.Название.Value = "АР тест";
                    // Минимум makes the row's price the lowest offer, 100 of 120, 100 and 110.
                    market.СпособРасчетаЦены.Value = НМЦКАнализРынкаСпособРасчетаЦены.Минимум;
                    market.СтрокиРасчета.Value = new List<СтрокаРасчетаНМЦКАнализРынка>
                    {
                        new СтрокаРасчетаНМЦКАнализРынка
                        {
                            НаименованиеТРУ = "Бумага",
                            РеестровыеЦены = new List<РеестроваяЦенаАнализРынка>
                            {
                                new РеестроваяЦенаАнализРынка { Цена = 120m }, new РеестроваяЦенаАнализРынка { Цена = 100m },
                                new РеестроваяЦенаАнализРынка { Цена = 110m }
                            }
                        }
                    };
                });
                // the quantity typed into its cell, then Tab (the key as the message loop hands it on): the editor saves and
                // reloads its rows on the change, and the current cell moves on to the next column
                shell.Invoke(() =>
                {
                    // Only one DataGridView of the editor is visible: the rows' grid.
                    var grid = Descendants(market).OfType<DataGridView>().Single(g => g.Visible);
                    var quantity = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Количество");
                    grid.Focus();
                    grid.CurrentCell = grid.Rows[0].Cells[quantity.Index];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "2";
                    // The Tab key is handed to the editing control's PreProcessControlMessage, so
                    // the grid's own key handling commits the value and moves on, as it would for
                    // a real key press.
                    var tab = Message.Create(grid.EditingControl.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)Keys.Tab, IntPtr.Zero);
                    grid.EditingControl.PreProcessControlMessage(ref tab);
                    // The current cell must now sit in the column displayed right after
                    // Количество. Display order is compared, not column index.
                    Assert.Equal(quantity.DisplayIndex + 1, grid.CurrentCell.OwningColumn.DisplayIndex);
                });
                // the justification print form ("В Excel") of the entered calculation, read back
                var marketReport = Print(shell, () => Raise(market, "ExoprtToExcelClicked"), "АР тест", "Бумага");
                // the offers and the NMCK: the lowest price 100 times 2
                Assert.Contains("120", marketReport);
                // 200 is the NMCK: the lowest offer, 100, times the quantity 2 typed into the
                // grid.
                Assert.Contains("200", marketReport);
                shell.Invoke(() => ClickOk(market));

                // The medical devices register opens without the instructions form, so Добавить
                // can be run through Invoke and the editor checked at once.
                shell.Invoke(() => shell.UIFactory.CreateРасчетНМЦКМедИзделияDictionary().RunAsDictionary(false));
                shell.Invoke(shell.ToolbarButton(ActiveScreen(shell), "Добавить"));
                var med = Assert.IsType<РасчетНМЦКМедИзделияEditView>(ActiveScreen(shell));
                shell.Invoke(() =>
                {
                    med.Название.Value = "МИ тест";
                    // Среднее takes the mean of the offers without VAT: (10 + 12) / 2 = 11.
                    med.СпособРасчетаЦены.Value = НМЦКМедИзделияСпособРасчетаЦены.Среднее;
                    med.СтрокиРасчета.Value = new List<СтрокаРасчетаНМЦКМедИзделия>
                    {
                        new СтрокаРасчетаНМЦКМедИзделия
                        {
                            НаименованиеТРУ = "Шприц", Количество = 3m, Ндс = СтавкиНДС._10,
                            РеестровыеЦены = new List<РеестроваяЦенаМедИзделия>
                            {
                                new РеестроваяЦенаМедИзделия { ЦенаБезНдс = 10m }, new РеестроваяЦенаМедИзделия { ЦенаБезНдс = 12m }
                            }
                        }
                    };
                });
                // This print can stop on the calculation's warnings, so continueOnWarnings answers
                // them with OK.
                var medReport = Print(shell, () => Raise(med, "ExoprtToExcelClicked"), "МИ тест", "Шприц", true);
                // 11 + 10 % VAT = 12.10, times 3 = 36.30, which the invariant formatter writes as
                // "36.3".
                Assert.Contains("36.3", medReport);
                shell.Invoke(() => ClickOk(med));

                var marketService = shell.ServiceFactory.GetРасчетНМЦКАнализРынкаRemoteService();
                var savedMarket = marketService.Get(marketService.GetAll().Single(x => x.Название == "АР тест").Id);
                Assert.Equal(НМЦКАнализРынкаСпособРасчетаЦены.Минимум, savedMarket.СпособРасчетаЦены);
                // All three offers are stored, not only the lowest one used for the price.
                Assert.Equal(3, savedMarket.СтрокиРасчета.Single().РеестровыеЦены.Count);
                Assert.Equal(200.00m, savedMarket.СуммаНМЦК);
                var medService = shell.ServiceFactory.GetРасчетНМЦКМедИзделияRemoteService();
                var savedMed = medService.Get(medService.GetAll().Single(x => x.Название == "МИ тест").Id);
                // average 11.00 without VAT, 12.10 with 10 %, times 3
                Assert.Equal(36.30m, savedMed.СуммаНМЦК);
                Assert.Empty(shell.UiErrors);
            }
        }
        [Fact]
        public void Market_analysis_print_form_puts_an_extra_offer_on_its_own_row_below_a_row_with_offer_details()
        {
            using (var shell = new ClientShell(server))
            {
                // The same path as the previous test: register, posted Добавить, instructions
                // closed, then the market-analysis editor.
                shell.Invoke(() => shell.UIFactory.CreateРасчетНМЦКАнализРынкаDictionary().RunAsDictionary(false));
                shell.Post(shell.ToolbarButton(ActiveScreen(shell), "Добавить"));
                Assert.True(shell.WaitFor(() => Application.OpenForms.OfType<ИнструкцияПоРасчёту>().Any(), TimeSpan.FromSeconds(30)));
                shell.Invoke(() => Application.OpenForms.OfType<ИнструкцияПоРасчёту>().Single().Close());
                Assert.True(shell.WaitFor(() => ActiveScreen(shell) is РасчетНМЦКАнализРынкаEditView, TimeSpan.FromSeconds(30)));
                var market = (РасчетНМЦКАнализРынкаEditView)ActiveScreen(shell);
                // the first row: three offers named by their commercial offers (a detail line under it); the second: four
                shell.Invoke(() =>
                {
                    market.Название.Value = "АР строки";
                    market.СтрокиРасчета.Value = new List<СтрокаРасчетаНМЦКАнализРынка>
                    {
                        new СтрокаРасчетаНМЦКАнализРынка
                        {
                            // The first row's three offers each carry a commercial-offer name, КП
                            // 1 to КП 3, which adds a detail line under that row in the print
                            // form.
                            ПорядковыйНомер = 1, НаименованиеТРУ = "Бумага", Количество = 1m,
                            РеестровыеЦены = new[] { 120m, 100m, 110m }
                                .Select((x, i) => new РеестроваяЦенаАнализРынка { Цена = x, КоммерческоеПредложение = "КП " + (i + 1) }).ToList()
                        },
                        new СтрокаРасчетаНМЦКАнализРынка
                        {
                            ПорядковыйНомер = 2, НаименованиеТРУ = "Ручки", Количество = 1m,
                            РеестровыеЦены = new[] { 20m, 21m, 22m, 47.77m }.Select(x => new РеестроваяЦенаАнализРынка { Цена = x }).ToList()
                        }
                    };
                });
                // The assertion below requires the cell starting with "47" (the Ручки row's fourth
                // offer, 47.77) to come after "Ручки" in the cell list. The extra offer therefore
                // lands with its own row, not on the first row's detail line. The whole report is
                // printed if the check fails.
                var report = Print(shell, () => Raise(market, "ExoprtToExcelClicked"), "АР строки", "Ручки", true);
                // the second row's fourth offer stands on the second row's line, not on the first row's detail line
                Assert.True(report.IndexOf("Ручки") < report.FindIndex(c => c.StartsWith("47")), string.Join(" | ", report));
                Assert.Empty(shell.UiErrors);
            }
        }
        [Fact]
        public void Drugs_primary_calculation_takes_the_lowest_offer_with_VAT_and_is_saved_on_the_server()
        {
            using (var shell = new ClientShell(server))
            {
                // The drug calculation register opens as a tab and is kept: the test returns to it
                // after saving.
                shell.Invoke(() => shell.UIFactory.CreateРасчетНМЦКДляЛекарствDictionary().RunAsDictionary(false));
                var register = ActiveScreen(shell);
                shell.Post(shell.ToolbarButton(register, "Добавить"));
                Assert.True(shell.WaitFor(() => ActiveScreen(shell) is РасчетНМЦКДляЛекарствEditView, TimeSpan.FromSeconds(30)));
                var editor = (РасчетНМЦКДляЛекарствEditView)ActiveScreen(shell);
                // "Добавить вручную": a row made by hand
                shell.Invoke(() => ((DevExpress.XtraBars.BarItem)Field(editor, "добавитьВручнуюButton")).PerformClick());
                // "Добавить из реестра ЛП": the drugs register search, a drug found by its name and chosen
                shell.Post((Action)(() => ((DevExpress.XtraBars.BarItem)Field(editor, "добавитьИзРеестраButton")).PerformClick()));
                ПоискЛекарственногоПрепаратаВЕИСView search = null;
                // The search can be a form of its own or a control hosted in one, so every open
                // form and all its descendants are searched for it.
                Assert.True(shell.WaitFor(() => (search = Application.OpenForms.Cast<Form>().SelectMany(f => new Control[] { f }.Concat(Descendants(f)))
                    .OfType<ПоискЛекарственногоПрепаратаВЕИСView>().FirstOrDefault()) != null, TimeSpan.FromSeconds(30)), string.Join("; ", shell.UiErrors));
                // SetSearchText asks the drugs register service for Парацетамол. The wait below
                // lasts until its grid has at least one item.
                shell.Invoke(() => search.SetSearchText("Парацетамол"));
                Assert.True(shell.WaitFor(() => Grid(search, "gridView").ItemsCount > 0, TimeSpan.FromSeconds(30)));
                shell.Post((Action)(() => Descendants(search).OfType<Button>().First(b => b.Text == "Выбрать").PerformClick()));
                // Two rows: the one made by hand and the drug chosen from the register.
                Assert.True(shell.WaitFor(() => editor.Строки.Value.Count == 2, TimeSpan.FromSeconds(30)), string.Join("; ", shell.UiErrors));
                shell.Invoke(() =>
                {
                    editor.Название.Value = "ЛП тест";
                    editor.ВидРасчета.Value = ВидРасчетаНмцкДляЛП.Первичный;
                    // the cells typed in the grid, each left with Tab, Enter or a click into another cell: the row made
                    // by hand, then the register's drug
                    var grid = Descendants(editor).OfType<DataGridView>().Single(g => g.Rows.Count == 2);
                    // The cells of the hand-made row come first. Each TypeCell moves the current
                    // cell, opens its editor, and sets the text.
                    TypeCell(grid, 0, "Наименование", "Ибупрофен", Keys.Tab);
                    TypeCell(grid, 0, "Цена 1", "120", Keys.Enter);
                    TypeCell(grid, 0, "Цена 2", "95", Keys.Tab);
                    // Keys.None leaves this cell's editor open. The next TypeCell moves the
                    // current cell, which commits the value, as a click into another cell would.
                    TypeCell(grid, 0, "Количество", "10", Keys.None);
                    TypeCell(grid, 0, "НДС, %", "10", Keys.Tab);
                    TypeCell(grid, 1, "Цена 1", "20", Keys.Enter);
                    TypeCell(grid, 1, "Цена 2", "22", Keys.Tab);
                    TypeCell(grid, 1, "Цена 3", "24", Keys.Tab);
                    TypeCell(grid, 1, "Предельная цена", "30", Keys.Tab);
                    TypeCell(grid, 1, "Оптовая надбавка, %", "20", Keys.Tab);
                    TypeCell(grid, 1, "Количество", "5", Keys.Tab);
                    TypeCell(grid, 1, "НДС, %", "10", Keys.None);
                    // Moving to the first cell commits the last value typed, НДС of row 1, which
                    // was left open with Keys.None.
                    grid.CurrentCell = grid[0, 0];
                });
                shell.Invoke(() => ClickOk(editor));
                // The remote service for this calculation wraps the DTO service taken from the
                // shell's service factory.
                var service = new Costs.Presentation.РасчетНМЦКДляЛекарствRemoteService(shell.ServiceFactory.GetРасчетНмцкЛпDtoRemoteService());
                var saved = service.Get(service.GetAll().Single(x => x.Название == "ЛП тест").Id);
                // lowest offer 95, plus 10 % VAT, times 10; the drug from the register: the lowest of 20, 22, 24 and its limit
                // price 30, plus 10 % VAT and 20 % wholesale markup, times 5
                Assert.Equal(new[] { 104.5m, 26.4m }, saved.Строки.OrderBy(x => x.Order).Select(x => x.ИтоговаяЦена.Value));
                // The second row, by Order, keeps the drug chosen from the register, identified by
                // its МНН.
                Assert.Equal("Парацетамол", saved.Строки.OrderBy(x => x.Order).Last().ЛекарственныйПрепарат.НаименованиеМНН);
                Assert.Equal(30m, saved.Строки.OrderBy(x => x.Order).Last().ПредельнаяЦена.РассчитаннаяЦенаЗаЕдиницу);
                // 104.5 × 10 = 1045 plus 26.4 × 5 = 132 gives a total of 1177.
                Assert.Equal(1177.00m, saved.СуммаНМЦК);
                // reopened from the register, and its short justification print form read back
                shell.Invoke(() => shell.MainForm.DocumentManager.View.ActivateDocument(register));
                // The register is reactivated, and the test waits until its grid has exactly one
                // row before Открыть is pressed.
                Assert.True(shell.WaitFor(() => Descendants(register).OfType<DataGridView>().Any(g => g.Rows.Count == 1), TimeSpan.FromSeconds(30)));
                shell.Post(shell.ToolbarButton(register, "Открыть"));
                // e != editor requires a newly opened editor rather than the one used for the
                // input, with both rows loaded back from the server.
                Assert.True(shell.WaitFor(() => ActiveScreen(shell) is РасчетНМЦКДляЛекарствEditView e && e != editor && e.Строки.Value.Count == 2, TimeSpan.FromSeconds(30)));
                // The short report is raised on the reopened editor, and what it prints comes from
                // the saved figures.
                var report = Print(shell, () => Raise(ActiveScreen(shell), "КраткийОтчетClicked"), "ЛП тест", "Парацетамол", true);
                Assert.Contains("104.5", report);
                Assert.Contains("1177", report);
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>
        /// A cell typed as a user does: clicked into, its text typed in its editor, then left with <paramref name="key"/>
        /// pressed in the editor as the message loop hands it on (none: left by the click into the next cell).
        /// </summary>
        private static void TypeCell(DataGridView grid, int row, string column, string text, Keys key)
        {
            // Focus goes to the grid first, so the editing control it creates can receive the key
            // message.
            grid.Focus();
            // The cell is found by the column's header text in the given row. First throws if no
            // column has that header.
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn.HeaderText == column);
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            if (key == Keys.None) return;
            var down = Message.Create(grid.EditingControl.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)key, IntPtr.Zero);
            // The grid must report the key as processed. A key it ignores would leave the cell in
            // edit mode and fail here.
            Assert.Equal(PreProcessControlState.MessageProcessed, grid.EditingControl.PreProcessControlMessage(ref down));
        }

        /// <summary>
        /// Reads a private instance field declared on target's own runtime type, returned as
        /// object.
        /// </summary>
        private static object Field(object target, string name) =>
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        /// <summary>The items a screen's grid (a DXGridView field) shows.</summary>
        private static global::Mirivex.Controls.DXGrid.DXGridView Grid(Control screen, string field) =>
            (global::Mirivex.Controls.DXGrid.DXGridView)screen.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(screen);

        [Fact]
        public void Okved2_classifier_from_the_menu_shows_its_codes()
        {
            using (var shell = new ClientShell(server))
            {
                shell.Invoke(() => Raise(shell.MainForm, "OpenОКВЭД2Clicked"));
                var view = Assert.IsType<Costs.Tools.ОКВЭД2View>(ActiveScreen(shell));
                // The classifier is queried directly for code 62.01 before the tree on screen is
                // checked.
                Assert.Equal("Разработка компьютерного программного обеспечения", shell.Invoke(() => view.GetElement("62.01").Описание));
                // the tree on screen holds the classifier's codes in its nodes
                var tree = shell.Invoke(() => Descendants(view).OfType<DevExpress.XtraTreeList.TreeList>().Single());
                // The tree fills asynchronously, so the test polls until a node's first column
                // mentions 62.01.
                Assert.True(shell.WaitFor(() => tree.GetNodeList().Any(n => n.GetDisplayText(tree.Columns[0]).Contains("62.01")), TimeSpan.FromSeconds(30)));
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>What the client writes to the trace (where the stand-in grid notes a link it could not open).</summary>
        private sealed class Traced : System.Diagnostics.TraceListener
        {
            /// <summary>
            /// A concurrent queue, because trace output can come from threads other than the test
            /// thread.
            /// </summary>
            public readonly System.Collections.Concurrent.ConcurrentQueue<string> Lines = new System.Collections.Concurrent.ConcurrentQueue<string>();
            public override void Write(string message) => Lines.Enqueue(message);
            public override void WriteLine(string message) => Lines.Enqueue(message);
        }

        [Fact]
        public void Okpd2_classifier_from_the_ribbon_opens_the_standard_contract_linked_in_a_row()
        {
            // The listener is attached before the shell starts, so the trace written when the link
            // is clicked is captured.
            var traced = new Traced();
            System.Diagnostics.Trace.Listeners.Add(traced);
            using (var shell = new ClientShell(server))
            {
                // "ОКПД 2 / КТРУ" on the ribbon: the web classifier, whose "Вернуться к старой версии ОКПД2" opens the desktop one
                shell.Invoke(() => ((DevExpress.XtraBars.BarItem)typeof(Costs.Presentation.MainForm).GetField("окпд2кпес2008ButtonItem", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(shell.MainForm)).PerformClick());
                // The web classifier's toolbar button opens the desktop ОКПД2 view, which the next
                // wait waits for.
                shell.Invoke(shell.ToolbarButton(ActiveScreen(shell), "Вернуться к старой версии ОКПД2"));
                Costs.Tools.ОКПД2View view = null;
                Assert.True(shell.WaitFor(() => (view = ActiveScreen(shell) as Costs.Tools.ОКПД2View) != null, TimeSpan.FromSeconds(30)));
                var tree = shell.Invoke(() => Descendants(view).OfType<DevExpress.XtraTreeList.TreeList>().Single());
                // SearchText starts a search that fills the tree's inner TreeView, which is read
                // through tree.Controls[0].
                shell.Invoke(() => view.SearchText = "Компьютер");
                var rows = (TreeView)tree.Controls[0];
                // The row must start with the code and also carry the standard contract ТК-02. If
                // not, the message lists every row's text.
                Assert.True(shell.WaitFor(() => rows.Nodes.Cast<TreeNode>().Any(n => n.Text.StartsWith("26.20.11") && n.Text.Contains("ТК-02")), TimeSpan.FromSeconds(30)),
                    shell.Invoke(() => string.Join("\n", rows.Nodes.Cast<TreeNode>().Select(n => n.Text))));
                // the row's "Типовой контракт" link opens the contract's address (no browser starts here: the attempt is traced)
                ClickLink(shell, tree, "26.20.11", "ТК-02");
                // The clicked link is matched by the identifier in the traced address. The trace
                // lines are printed if it fails.
                Assert.True(shell.WaitFor(() => traced.Lines.Any(l => l.Contains("standardContractId=1400300000118002")), TimeSpan.FromSeconds(10)), string.Join("\n", traced.Lines));
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void Okpd_view_marks_a_code_of_the_auction_list_and_a_medical_device_code_of_decree_102()
        {
            using (var shell = new ClientShell(server))
            {
                // the OKPD tree with a column per rule, over the classifier and the OKPD2 service the client has
                var view = shell.Invoke(() =>
                {
                    // The view is built directly with options covering all laws, the shell's ОКПД2
                    // service, and the NSI warehouse of the shell's UIFactory, then shown as a
                    // window of its own.
                    var okpd = new Costs.Tools.ОКПДView(new Costs.Tools.ОКПДViewOptions(Costs.Tools.Okpd2LawMode.ВсеЗаконы), shell.ServiceFactory.GetОкпд2Service(),
                        ((Costs.Presentation.UIFactory)shell.UIFactory).GetОкпд2WarehouseНсиService().Warehouse);
                    okpd.Show();
                    return okpd;
                });
                var rows = shell.Invoke(() => (TreeView)Descendants(view).OfType<DevExpress.XtraTreeList.TreeList>().Single().Controls[0]);
                // Flattens the tree's nodes at every depth. Search results may sit below the top
                // level.
                IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
                // a computer (auction list) and a medical device (decree 102): each row shows "Да" in its rule's column
                foreach (var code in new[] { "26.20.11", "32.50.13.110" })
                {
                    shell.Invoke(() => view.SearchText = code);
                    // A match is a node whose text starts with the code plus a space and ends with
                    // " Да", the answer in the rule's column.
                    Assert.True(shell.WaitFor(() => Nodes(rows.Nodes).Any(n => n.Text.StartsWith(code + " ") && n.Text.EndsWith(" Да")), TimeSpan.FromSeconds(30)),
                        shell.Invoke(() => string.Join("\n", Nodes(rows.Nodes).Select(n => n.Text))));
                }
                // The view is closed because it was shown outside the shell's tabs, and the
                // shell's dispose would not close it as a tab.
                shell.Invoke(() => view.Close());
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void Drugs_register_search_from_the_menu_finds_a_drug_by_its_name_on_the_outside_service()
        {
            using (var shell = new ClientShell(server))
            {
                // The drug search screen opens from the main form's event and is cast directly, so
                // a different screen would throw here.
                shell.Invoke(() => Raise(shell.MainForm, "OpenПоискЛекарственныхПрепаратовClicked"));
                var view = (ПоискЛекарственногоПрепаратаВЕИСView)ActiveScreen(shell);
                shell.Invoke(() => view.SetSearchText("Парацетамол"));
                Assert.True(shell.WaitFor(() => Grid(view, "gridView").ItemsCount > 0, TimeSpan.FromSeconds(30)));
                // Every row found must mention Парацетамол in its МНН, not just the first one.
                Assert.All(shell.Invoke(() => Grid(view, "gridView").GetItems<ЛекарственныйПрепаратDto>()),
                    d => Assert.Contains("Парацетамол", d.НаименованиеМНН));
                Assert.Empty(shell.UiErrors);
            }
        }
        [Fact]
        public void Prices_and_suppliers_search_from_the_menu_finds_supplies_by_product_name_on_the_outside_service()
        {
            using (var shell = new ClientShell(server))
            {
                shell.Invoke(() => Raise(shell.MainForm, "ПоискПоставщиковвЕИСClicked"));
                var view = Assert.IsType<Costs.Presentation.Forms.НМЦК.ПоискПоставщиковView>(ActiveScreen(shell));
                var control = view.ПоискПоставщиковControl;
                shell.Invoke(() =>
                {
                    // A start date for the supplies searched.
                    control.FromDate.Value = new DateTime(2025, 1, 1);
                    // all regions (the default one is suggested from the customers the server holds)
                    control.Регионы.Value = new List<Costs.Domain.ReadonlyСправочники.РегионКЛАДР>();
                    // typed by the user into the name field
                    ((Control)control.GetType().GetField("textEditНаименование", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(control)).Text = "Бумага для офисной техники";
                });
                // The result is kept before asserting, so UI errors are reported ahead of a plain
                // "not found".
                var found = shell.WaitFor(() => Grid(control, "gridView").ItemsCount > 0, TimeSpan.FromSeconds(30));
                Assert.Empty(shell.UiErrors);
                Assert.True(found);
                // Each supply found must start with the full name typed.
                Assert.All(shell.Invoke(() => Grid(control, "gridView").GetItems<Costs.ClientApi.ExternalServices.Interfaces.SupplyRecordBase>()),
                    r => Assert.StartsWith("Бумага для офисной техники", r.SupplyName));

                // a name typed, then Москва ticked in the regions' list, then Санкт-Петербург, then Москва unticked: each tick searches anew
                shell.Invoke(() => ((Control)control.GetType().GetField("textEditНаименование", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control)).Text = "модель");
                // The regions' checked combo is a private field, ticked below with real mouse
                // clicks.
                var регионы = (DevExpress.XtraEditors.CheckedComboBoxEdit)control.GetType().GetField("checkedComboBoxEditРегионы", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                // Each pair is the entry to click and the region codes expected in the results.
                // Entry 0 ticks Москва ("77"), entry 1 adds Санкт-Петербург ("77,78"), and entry 0
                // again unticks Москва ("78").
                foreach (var tick in new[] { Tuple.Create(0, "77"), Tuple.Create(1, "77,78"), Tuple.Create(0, "78") })
                {
                    ClickComboEntry(shell, регионы, tick.Item1);
                    // The results' distinct customer region codes, sorted and joined with commas,
                    // must equal the expected string exactly.
                    Assert.True(shell.WaitFor(() => string.Join(",", Grid(control, "gridView").GetItems<Costs.ClientApi.ExternalServices.Interfaces.SupplyRecordBase>()
                        .Select(r => r.CustomerRegion).Distinct().OrderBy(x => x)) == tick.Item2, TimeSpan.FromSeconds(30)), tick.Item2);
                }
                Assert.Empty(shell.UiErrors);
            }
        }
        [Fact]
        public void Web_tools_from_the_menu_open_as_tabs_and_the_legacy_documentation_search_finds_documents_on_the_outside_service()
        {
            using (var shell = new ClientShell(server))
            {
                var view = shell.Invoke(() => shell.MainForm.DocumentManager.View);
                // Maps each main-form event to the caption its tab must show.
                var tools = new Dictionary<string, string>
                {
                    ["OpenРасчетНМЦКВебАнализРынкаClicked"] = "НМЦК методом анализа рынка",
                    ["OpenРасчетНМЦКЛпВебClicked"] = "НМЦК на лекарственные препараты",
                    ["OpenРасчетНМЦКМедИзделияВебClicked"] = "НМЦК на медицинские изделия",
                    ["OpenРасчетНМЦКОхранаВебClicked"] = "НМЦК на услуги охраны",
                    ["OpenРасчетНМЦКГсмClicked"] = "НМЦК на ГСМ",
                    ["OpenРасчетСроковКонкурентныхПроцедурClicked"] = "Сроки и календарь закупок",
                    ["ПроверкаКонтрагентаClicked"] = "Проверка контрагента",
                    ["OpenСуммаПрописьюИндсClicked"] = "Сумма прописью и НДС",
                    ["OpenИИЭкспертПоЗаконуClicked"] = "ИИ-эксперт по закону",
                    ["ПоискТЗвЕИСClicked"] = "Поиск документации",
                };
                foreach (var tool in tools)
                {
                    // Each event is raised through Invoke, so the tab is active by the time the
                    // next line reads its caption.
                    shell.Invoke(() => Raise(shell.MainForm, tool.Key));
                    Assert.Equal(tool.Value, shell.Invoke(() => view.ActiveDocument.Caption));
                    Assert.IsAssignableFrom<Costs.Presentation.Forms.WebInstruments.WebView.WebViewBase>(ActiveScreen(shell));
                }

                // two tools' tabs in sight closed with a middle click (the right one first): each keeps its settings in a file named for it
                var strip = shell.Invoke(() => Descendants(shell.MainForm).OfType<TabControl>().Single(t => t.TabPages.Cast<TabPage>().Any(p => p.Tag is DevExpress.XtraBars.Docking2010.Views.BaseDocument)));
                // The tab rectangle of the page tagged with doc, inside the strip's coordinates.
                System.Drawing.Rectangle Tab(object doc) => strip.GetTabRect(strip.TabPages.Cast<TabPage>().ToList().FindIndex(p => p.Tag == doc));
                // Candidates are web-tool tabs other than the selected one whose rectangle lies
                // wholly inside the strip, so they can be clicked. They are reversed so the
                // rightmost is closed first, since closing it leaves the positions of the tabs to
                // its left unchanged.
                var closed = shell.Invoke(() => strip.TabPages.Cast<TabPage>().Where(p => p != strip.SelectedTab && ((DevExpress.XtraBars.Docking2010.Views.BaseDocument)p.Tag).Control is Costs.Presentation.Forms.WebInstruments.WebView.WebViewBase
                    && strip.ClientRectangle.Contains(Tab(p.Tag))).Select(p => p.Tag).Reverse().Take(2).ToList());
                Assert.Equal(2, closed.Count);
                foreach (var doc in closed)
                {
                    var at = shell.Invoke(() => { var r = Tab(doc); return strip.PointToScreen(new System.Drawing.Point(r.X + r.Width / 2, r.Y + r.Height / 2)); });
                    // The middle button is clicked with the real mouse through xdotool, at the
                    // tab's centre converted to screen coordinates.
                    ClientStartExeTests.Xdotool($"mousemove --sync {at.X} {at.Y} click 2");
                }
                // Each closed tool's settings file is named after its control's type name, with
                // ".xml", in the shell's config folder.
                var files = closed.Select(d => System.IO.Path.Combine(shell.ConfigDir, ((DevExpress.XtraBars.Docking2010.Views.BaseDocument)d).Control.GetType().Name + ".xml")).ToList();
                Assert.True(shell.WaitFor(() => files.All(System.IO.File.Exists), TimeSpan.FromSeconds(10)), string.Join(", ", System.IO.Directory.GetFiles(shell.ConfigDir)));
                // No settings file is written without a name before the extension.
                Assert.False(System.IO.File.Exists(System.IO.Path.Combine(shell.ConfigDir, ".xml")));

                // the documentation search's "back to the old version": the desktop search, by name through the server
                shell.Invoke(() => Raise(ActiveScreen(shell), "ВернутьсяКСтаройВерсииClicked"));
                // The documentation search, opened last, is the active screen, and its event
                // switches to the desktop search, which must now be the active screen.
                var legacy = Assert.IsType<СтарыйПоискДокументацииВЕисView>(ActiveScreen(shell));
                shell.Invoke(() => ((Control)legacy.GetType().GetField("наименованиеEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(legacy)).Text = "Поставка");
                var grid = (DevExpress.XtraGrid.GridControl)legacy.GetType().GetField("grid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(legacy);
                // The desktop search fills its grid from the server. The wait lasts until its data
                // source is a list with at least one row.
                Assert.True(shell.WaitFor(() => (grid.DataSource as System.Collections.IList)?.Count > 0, TimeSpan.FromSeconds(30)));
                // Москва ticked in the regions' list, then Санкт-Петербург, then Москва unticked: each tick searches anew
                var регионы = (DevExpress.XtraEditors.CheckedComboBoxEdit)legacy.GetType().GetField("регионыCombo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(legacy);
                // The same ticks as for the supplies search, here checked on the documents' region
                // codes.
                foreach (var tick in new[] { Tuple.Create(0, "77"), Tuple.Create(1, "77,78"), Tuple.Create(0, "78") })
                {
                    ClickComboEntry(shell, регионы, tick.Item1);
                    Assert.True(shell.WaitFor(() => string.Join(",", ((IEnumerable<Costs.ClientApi.ExternalServices.Interfaces.NotificationTZ>)grid.DataSource)
                        .Select(r => r.КодРегиона).Distinct().OrderBy(x => x)) == tick.Item2, TimeSpan.FromSeconds(30)), tick.Item2);
                }

                Assert.Empty(shell.UiErrors);
            }
        }
        /// <summary>Opens a checked combo's drop-down with the mouse and clicks its <paramref name="index"/>th entry (ticks or unticks it).</summary>
        private static void ClickComboEntry(ClientShell shell, DevExpress.XtraEditors.CheckedComboBoxEdit combo, int index)
        {
            // The combo's client area is read in screen coordinates, because xdotool moves the
            // real cursor.
            var box = shell.Invoke(() => combo.RectangleToScreen(combo.ClientRectangle));
            // The first click is 8 pixels inside the combo's right edge, level with its middle,
            // and opens the drop-down.
            ClientStartExeTests.Xdotool($"mousemove --sync {box.Right - 8} {box.Top + box.Height / 2} click 1");
            // The entry is clicked 40 pixels in from the left, at Bottom + 13 + 22 × index. For
            // index 1 that is Bottom + 35.
            ClientStartExeTests.Xdotool($"mousemove --sync {box.Left + 40} {box.Bottom + 13 + 22 * index} click 1");
        }

        /// <summary>Clicks with the mouse the link <paramref name="link"/> (its last occurrence) in the tree's row that starts with <paramref name="row"/>.</summary>
        private static void ClickLink(ClientShell shell, DevExpress.XtraTreeList.TreeList tree, string row, string link)
        {
            // The x of the link is the node's left edge plus 10, plus the measured width of the
            // row text before the link's last occurrence. Typographic format with trailing spaces
            // counted keeps that width close to the drawn one. The y is the middle of the node.
            var point = shell.Invoke(() =>
            {
                var view = (TreeView)tree.Controls[0];
                // Only top-level nodes are searched. The first one whose text starts with row is
                // used.
                var node = view.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith(row));
                using (var g = view.CreateGraphics())
                using (var format = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericTypographic) { FormatFlags = System.Drawing.StringFormatFlags.MeasureTrailingSpaces })
                    return view.PointToScreen(new System.Drawing.Point(node.Bounds.X + 10 + (int)g.MeasureString(node.Text.Substring(0, node.Text.LastIndexOf(link)), view.Font,
                        System.Drawing.PointF.Empty, format).Width, node.Bounds.Y + node.Bounds.Height / 2));
            });
            ClientStartExeTests.Xdotool($"mousemove --sync {point.X} {point.Y} click 1");
        }

        private static IEnumerable<Control> Descendants(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        [Fact]
        public void Ktru_search_from_the_menu_finds_catalogue_entries_on_the_outside_service_and_opens_an_entry_card()
        {
            using (var shell = new ClientShell(server))
            {
                shell.Invoke(() => Raise(shell.MainForm, "OpenПоискКТРУClicked"));
                var view = Assert.IsType<Costs.Presentation.Forms.СправочникКТРУ.КТРУView>(ActiveScreen(shell));
                shell.Invoke(() => view.SearchText = "Бумага");
                // The results are read through the view's own list before the tree is checked.
                Assert.True(shell.WaitFor(() => view.GetResultList().Count > 0, TimeSpan.FromSeconds(30)));
                var found = shell.Invoke(() => view.GetResultList());
                // Every entry found must lie under code 17.12.14.129.
                Assert.All(found, k => Assert.StartsWith("17.12.14.129", k.Код));
                // the results show as nodes of the tree on screen
                var tree = shell.Invoke(() => Descendants(view).OfType<DevExpress.XtraTreeList.TreeList>().First());
                Assert.True(shell.WaitFor(() => tree.GetNodeList().Any(n => n.GetDisplayText(tree.Columns[0]).Contains("17.12.14.129")), TimeSpan.FromSeconds(30)));

                // a click on the entry's code (its link) opens its card in a tab of the classifier
                var entry = found.First(k => !k.ЯвляетсяШаблоном);
                // The code is both the row's start and the link, so ClickLink clicks its last
                // occurrence in the row.
                ClickLink(shell, tree, entry.Код, entry.Код);
                Assert.True(shell.WaitFor(() => Descendants(view).OfType<Costs.Presentation.Forms.СправочникКТРУ.КарточкаКтруView>().Any(), TimeSpan.FromSeconds(30)));

                // a template's positions (its refinement tab, its "Уточнить" link): a characteristic's value keeps the positions having it
                shell.Invoke(() => Descendants(view).OfType<TabControl>().First().SelectedIndex = 0);
                // Selecting the first tab brings the results tree back before the template row's
                // Уточнить link is clicked.
                ClickLink(shell, tree, "17.12.14.129-00000001", "Уточнить");
                Costs.Presentation.Forms.СправочникКТРУ.КТРУFilterListControl positions = null;
                Assert.True(shell.WaitFor(() => (positions = Descendants(view).OfType<Costs.Presentation.Forms.СправочникКТРУ.КТРУFilterListControl>().FirstOrDefault()) != null, TimeSpan.FromSeconds(30)));
                var positionsTree = shell.Invoke(() => Descendants(positions).OfType<DevExpress.XtraTreeList.TreeList>().First());
                List<string> Codes() => shell.Invoke(() => positionsTree.GetNodeList().Select(n => n.GetDisplayText(positionsTree.Columns[0])).ToList());
                // Before filtering, the template shows two positions.
                Assert.Equal(2, Codes().Count);
                shell.Invoke(() =>
                {
                    // "Формат", obligatory, comes first
                    var формат = Descendants(Descendants(positions).OfType<Costs.Presentation.Forms.СправочникКТРУ.КТРУФильтрыХарактеристикPanel>().Single()).OfType<ComboBox>().First();
                    формат.SelectedItem = формат.Items.Cast<object>().First(x => x.ToString() == "A4");
                });
                Assert.Contains("17.12.14.129-00000002", Assert.Single(Codes()));

                // an entry under a standard contract: its card shows the contract as a link ("ТК-02", not its markup), and a click
                // on it opens the contract's address (no browser starts here: the client copies the address and says so in its error
                // window, which the user closes with "Продолжить")
                var log = new NLog.Targets.MemoryTarget { Layout = "${message}" };
                // Error-level messages now also go to an in-memory NLog target, so the URL-opening
                // attempt can be seen through its "OpenUrl" message.
                NLog.LogManager.Configuration.AddRuleForOneLevel(NLog.LogLevel.Error, log);
                NLog.LogManager.ReconfigExistingLoggers();
                shell.Invoke(() => { Descendants(view).OfType<TabControl>().First().SelectedIndex = 0; view.SearchText = "Компьютер"; });
                Assert.True(shell.WaitFor(() => tree.GetNodeList().Any(n => n.GetDisplayText(tree.Columns[0]).Contains("26.20.15.000-00000002")), TimeSpan.FromSeconds(30)));
                ClickLink(shell, tree, "26.20.15.000-00000002", "26.20.15.000-00000002");
                DevExpress.XtraEditors.HyperlinkLabelControl contract = null;
                Assert.True(shell.WaitFor(() => (contract = Descendants(view).OfType<DevExpress.XtraEditors.HyperlinkLabelControl>().FirstOrDefault(l => l.Visible && l.Text == "ТК-02")) != null, TimeSpan.FromSeconds(30)));
                var at = shell.Invoke(() => contract.PointToScreen(new System.Drawing.Point(contract.Width / 2, contract.Height / 2)));
                ClientStartExeTests.Xdotool($"mousemove --sync {at.X} {at.Y} click 1");
                Assert.True(shell.WaitFor(() => log.Logs.Any(l => l.StartsWith("OpenUrl")), TimeSpan.FromSeconds(10)), string.Join("\n", log.Logs));
                Exception failed = null;
                // The error the client raised is taken off the shell's UI error queue here. This
                // also keeps it from failing the final UiErrors check.
                Assert.True(shell.WaitFor(() => shell.UiErrors.TryDequeue(out failed), TimeSpan.FromSeconds(10)));
                Assert.Contains("скопирована в буфер обмена", failed.Message);
                // The client's own error window is shown for that exception through its private
                // static ShowUnhandledException. Post is used because the window may be modal.
                shell.Post((Action)(() => typeof(Costs.Presentation.PresentationProgram).GetMethod("ShowUnhandledException", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { failed })));
                Form error = null;
                Assert.True(shell.WaitFor(() => (error = Application.OpenForms.OfType<Costs.Tools.ExceptionDialog>().FirstOrDefault(f => f.Visible)) != null, TimeSpan.FromSeconds(10)));
                // The button's centre is converted to screen coordinates for the real mouse click
                // that follows.
                var go = shell.Invoke(() => { var b = Descendants(error).OfType<Button>().First(x => x.Text == "Продолжить"); return b.PointToScreen(new System.Drawing.Point(b.Width / 2, b.Height / 2)); });
                ClientStartExeTests.Xdotool($"mousemove --sync {go.X} {go.Y} click 1");
                Assert.True(shell.WaitFor(() => !error.Visible, TimeSpan.FromSeconds(10)));

                // a paper row's ОКПД2 link opens the ОКПД2 classifier, which finds that code in its own reference
                shell.Invoke(() => { Descendants(view).OfType<TabControl>().First().SelectedIndex = 0; view.SearchText = "Бумага"; });
                // After the results tab is selected and Бумага searched again, the test waits for
                // the template row to reappear.
                Assert.True(shell.WaitFor(() => tree.GetNodeList().Any(n => n.GetDisplayText(tree.Columns[0]).Contains("17.12.14.129-00000001")), TimeSpan.FromSeconds(30)));
                // The ОКПД2 code appears both at the row's start and later as a link. The last
                // occurrence is clicked, which is the link.
                ClickLink(shell, tree, "17.12.14.129-00000001", "17.12.14.129");
                Costs.Tools.ОКПД2View okpd2 = null;
                Assert.True(shell.WaitFor(() => (okpd2 = ActiveScreen(shell) as Costs.Tools.ОКПД2View) != null, TimeSpan.FromSeconds(30)));
                var okpd2Tree = shell.Invoke(() => Descendants(okpd2).OfType<DevExpress.XtraTreeList.TreeList>().First());
                // The ОКПД2 view opened from the link must show a node whose first column starts
                // with that code.
                Assert.True(shell.WaitFor(() => okpd2Tree.GetNodeList().Any(n => n.GetDisplayText(okpd2Tree.Columns[0]).StartsWith("17.12.14.129")), TimeSpan.FromSeconds(30)));
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
