/*
 * End-to-end UI tests of the client's analytics and report screens, run against the shared
 * ServerFixture. Each test first saves its own customer and purchases through the server's remote
 * services (Seed, SeedGoods or inline), then opens a ClientShell. It raises a main-window handler
 * by reflection (Command), waits for the form (Opened), picks the customer (Choose) and checks
 * either a grid's "Показано N" count (Shown) or an Excel file it then reads back with NPOI
 * (OwnReport). Work on controls goes through shell.Invoke or shell.Post, real clicks and keys go
 * through xdotool, and errors from posted handlers collect in shell.UiErrors, which most tests
 * finally assert empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.NetUtils;
using Costs.Presentation.Presenters;
using Costs.Presentation.View;
using Costs.Tests.Server;
using Costs.Tools.Core;
using DevExpress.XtraEditors;
using Mirivex.Domain.Standard_1_2;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>
    /// C24-C32, analytics and reports, from just behind the licence check (<see cref="ClientShell"/>), each opened by its
    /// main-window handler over purchases with contracts and payments the test first saves through the server.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class AnalyticsAndReportsTests
    {
        /// <summary>
        /// Shared by all tests and raised with Interlocked, so tests in one run get distinct INNs.
        /// The tick count adds variation between runs against the same server.
        /// </summary>
        private static int innCounter;
        private readonly ServerFixture server;

        public AnalyticsAndReportsTests(ServerFixture server) => this.server = server;

        /// <summary>
        /// Read once. All seeded dates fall in this year, which the screens' year filters then
        /// select.
        /// </summary>
        private static readonly int Year = DateTime.Today.Year;
        /// <summary>The syringes' position in the restrictions appendix of the national regime.</summary>
        private const string ШприцыВПриложенииОграничений = "Шприцы, иглы, катетеры, канюли и аналогичные инструменты";

        /// <summary>A customer of its own with two 44-FZ purchases (contracts of 200 000 and 400 000, paid 150 000 and 300 000;
        /// the first placed among SMP only) and one small-volume contract of 50 000 from a single supplier; with plans, the
        /// two 44-FZ contracts are planned to be paid in full this year.</summary>
        private Заказчик Seed(bool plans = false)
        {
            // The INN is "77140" plus five digits made from counter + 70 + TickCount % 800. For
            // example, counter 1 with a remainder of 5 gives 76, so "00076" and INN 7714000076,
            // ten digits in all.
            var inn = "77140" + (Interlocked.Increment(ref innCounter) + 70 + Environment.TickCount % 800).ToString("D5");
            var заказчик = new Заказчик("ГБУЗ «Больница " + inn + "»") { ИНН = inn, КПП = "770101001" };
            // The customer is stored before its purchases. Screens later fetch it again through
            // the client by its Id.
            var added = new ЗаказчикRemoteService(server.Http).Add(заказчик, true);
            Assert.False(added.IsFail);
            // The first 44-FZ auction method on the server's list. Any such method serves, since
            // only the law and placement type matter here.
            var способ = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll()
                .First(x => x.Закон == Закон.ФЗ_44 && x.ТипРазмещения == ТипРазмещения.Аукцион);
            var service = new ЗакупкаRemoteService(server.Http);
            // i runs from 1 to 3. Contracts 1 and 2 are 44-FZ auctions priced 200 000 × i, and
            // contract 3 is the small-volume one. Contract numbers "Д-<INN>-i" let later
            // assertions find each row.
            for (var i = 1; i <= 3; i++)
            {
                var малый = i == 3;
                var планирование = new ПланированиеЗакупки(new DateTime(Year, 1, 20), new СпецификацияЗакупки());
                планирование.ПреференцииИТребования.СМПиСОНО = i == 1;
                var контракт = new Контракт
                {
                    ЦенаКонтракта = малый ? 50000m : 200000m * i,
                    ДатаЗаключения = малый ? new DateTime(Year, 9, 1) : new DateTime(Year, 2, 15),
                    НомерДоговора = "Д-" + inn + "-" + i,
                    РеестровыйНомерКонтракта = малый ? null : "2" + inn + Year + "00000" + i,
                };
                // The plan equals the full price, 200 000 × i, for this year. This is what the
                // payments analytics later reads as "План оплаты по контракту".
                if (plans && !малый)
                    контракт.ExplicitSpecifiedПланОплаты.Add(new Costs.Domain.ПланыОплат.ПланОплатыКонтракта { Год = Year, СуммаВРублях = 200000m * i });
                var исполнение = new ИнформацияОбИсполнении();
                // Every payment is dated 10 March, so any screen filtered on this year counts all
                // of them.
                исполнение.ДокументыОбОплате.Add(new ДокументОбОплате { Дата = new DateTime(Year, 3, 10), ФактическиОплачено = малый ? 50000m : 150000m * i });
                контракт.AddИнформацияОбИсполнении(исполнение);
                var закупка = new Закупка(способ, заказчик, планирование);
                // The small contract gets the single-supplier small-purchase ground and no conduct
                // data. The other two get a conduct date, the result "contract with the winner"
                // and a purchase registry number.
                if (малый)
                    закупка.ОснованиеЗаключенияКонтрактаЕП = ОснованиеЗаключенияКонтрактаЕП.МалыйЗакуп;
                else
                {
                    закупка.ExplicitSpecifiedПроведениеЗакупки = new ПроведениеЗакупки(new DateTime(Year, 2, 1), РезультатПроведения.КонтрактБудетЗаключенСПобедителем);
                    закупка.SetРеестровыйНомерЗакупки("0" + inn + Year + "0000" + i);
                }
                закупка.Контракт = контракт;
                var saved = service.Save(закупка, true);
                // On failure the message lists the server's validation errors.
                Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());
            }
            return заказчик;
        }

        /// <summary>A fourth 44-FZ purchase of the customer, among SMP only, for goods under the national regime: a contract of
        /// 1000 syringes (OKPD2 32.50.13.110) at 10 from an SMP supplier, all delivered (made in Russia) and paid in March. Its
        /// notice line is published (a SID); the contract's line, entered by hand, refers to no notice line and has no national
        /// regime yet (C31 sets it).</summary>
        private void SeedGoods(Заказчик заказчик)
        {
            // Derived from the INN so it is unique per customer; for INN 7714000076 it gives
            // 77140000764.
            var sid = long.Parse(заказчик.ИНН) * 10 + 4;
            var способ = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll()
                .First(x => x.Закон == Закон.ФЗ_44 && x.ТипРазмещения == ТипРазмещения.Аукцион);
            var планирование = new ПланированиеЗакупки(new DateTime(Year, 1, 20), new СпецификацияЗакупки
            {
                Описание = "Шприцы однократного применения 5 мл", ОКПД = "32.50.13.110", КлассификаторКода = КлассификаторКода.ОКПД2,
                ТипОбъектаЗакупки = ТипОбъектаЗакупки.Товар, Количество = 1000, ЦенаЗаЕдиницу = 10, Сумма = 10000,
                SID = sid,
            });
            планирование.ПреференцииИТребования.СМПиСОНО = true;
            var спецификация = new СпецификацияКонтракта
            {
                Описание = "Шприцы однократного применения 5 мл", ОКПД = "32.50.13.110", КлассификаторКода = КлассификаторКода.ОКПД2,
                ТипОбъектаЗакупки = ТипОбъектаЗакупки.Товар, Количество = 1000, ЦенаЗаЕдиницу = 10, Сумма = 10000,
            };
            var контракт = new Контракт
            {
                ЦенаКонтракта = 10000m, ДатаЗаключения = new DateTime(Year, 2, 15), НомерДоговора = "Д-" + заказчик.ИНН + "-4",
                РеестровыйНомерКонтракта = "2" + заказчик.ИНН + Year + "000004", СтатусПоставщика = Costs.Domain.Справочники.СтатусПоставщика.СМП,
            };
            контракт.AddСпецификация(спецификация);
            var исполнение = new ИнформацияОбИсполнении();
            var поставка = new ДокументОПоставке { Дата = new DateTime(Year, 3, 5), НомерДокумента = "ТН-4" };
            // The delivery volume refers to the contract line by its GUID. It delivers all 1000
            // units for 10 000, with origin code 643, Russia, so the whole sum counts as Russian
            // goods in C31.
            поставка.ОбъемыПоСпецификациям.Add(new ОбъемПоставленногоТовара
            {
                GuidСпецификации = спецификация.GUID, ОбъемПоставки = 1000, ПоставленоНаСумму = 10000,
                СтранаПроиcхождения = new Страна { Код = "643", Наименование = "Россия" },
            });
            исполнение.ДокументыОПоставке.Add(поставка);
            исполнение.ДокументыОбОплате.Add(new ДокументОбОплате { Дата = new DateTime(Year, 3, 10), ФактическиОплачено = 10000m });
            контракт.AddИнформацияОбИсполнении(исполнение);
            var закупка = new Закупка(способ, заказчик, планирование)
            {
                ExplicitSpecifiedПроведениеЗакупки = new ПроведениеЗакупки(new DateTime(Year, 2, 1), РезультатПроведения.КонтрактБудетЗаключенСПобедителем),
            };
            // A purchase registry number of the same length as Seed's, built from the INN and year
            // so it stays unique.
            закупка.SetРеестровыйНомерЗакупки("0" + заказчик.ИНН + Year + "00004");
            закупка.Контракт = контракт;
            var saved = new ЗакупкаRemoteService(server.Http).Save(закупка, true);
            Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());
        }

        /// <summary>Raises a main-window command as its menu item does (the presenter's handler), without waiting for it.</summary>
        private static void Command(ClientShell shell, string handler)
        {
            // The handler must be a non-public instance method of MainFormPresenter. If it is
            // renamed, NotNull fails here instead of the click silently doing nothing.
            var method = typeof(MainFormPresenter).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.NotNull(method);
            // Posted, not waited for, so a handler that shows a modal window does not block the
            // test thread. Reflection wraps the handler's exception in TargetInvocationException,
            // and the inner exception is queued for the tests' final Assert.Empty(shell.UiErrors).
            shell.Post((Action)(() =>
            {
                try { method.Invoke(shell.Presenter, new object[] { null, EventArgs.Empty }); }
                catch (TargetInvocationException e) { shell.UiErrors.Enqueue(e.InnerException); }
            }));
        }

        /// <summary>
        /// Every descendant control, depth first, without the root itself.
        /// </summary>
        private static IEnumerable<Control> All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static T Opened<T>(ClientShell shell) where T : Form
        {
            T form = null;
            // form is set inside the predicate, so the found instance is returned. On timeout the
            // message lists queued UI errors and every open form with its first 12 control texts,
            // to show what opened instead.
            Assert.True(shell.WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault()) != null, TimeSpan.FromSeconds(30)),
                typeof(T).Name + " did not open; " + string.Join("; ", shell.UiErrors.Select(e => e.ToString()))
                + string.Join("; ", shell.Invoke(() => Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + "[" + f.Text + "] " + string.Join(",", All(f).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)).Take(12))).ToList())));
            return form;
        }

        /// <summary>Waits for a load under the wait form to end (a refresh clicked meanwhile would run beside the first load
        /// and the rows come twice).</summary>
        private static void Loaded(ClientShell shell) =>
            Assert.True(shell.WaitFor(() => !Application.OpenForms.OfType<DevExpress.XtraSplashScreen.WaitForm>().Any(), TimeSpan.FromSeconds(30)), "still loading");

        /// <summary>Chooses the seeded customer in the screen's year/customer filter.</summary>
        private static void Choose(ClientShell shell, Control view, Заказчик заказчик)
        {
            shell.Invoke(() =>
            {
                // The first year/customer filter found in the view; a screen with two filters
                // would get the outer one first.
                var filter = All(view).OfType<ГодЗаказчикFilterControl>().First();
                // The customer is read through the client's own service, so the filter holds the
                // client's object, not the one the test built.
                filter.Заказчик.Value = shell.ServiceFactory.GetЗаказчикService().Get(заказчик.Id);
            });
        }

        /// <summary>Types this year into the screen's Год box, each key of which reloads the screen: the box keeps the
        /// focus, and the year typed whole.</summary>
        private static void TypeYear(ClientShell shell, Control view)
        {
            // Each step is a separate Invoke, so the xdotool calls below run off the UI thread
            // while it stays free to handle the real input.
            var год = shell.Invoke(() => All(view).OfType<ГодЗаказчикFilterControl>().First());
            var box = shell.Invoke(() => All(год).OfType<SpinEdit>().Single());
            // A point inside the spin box, a third of the way across and half way down, in screen
            // coordinates as xdotool needs.
            var at = shell.Invoke(() => box.PointToScreen(new System.Drawing.Point(box.Width / 3, box.Height / 2)));
            // Real mouse and keyboard input: the click focuses the box, ctrl+a selects its text
            // and the typed year replaces it. Each typed key reloads the screen, so Loaded waits
            // for the last reload.
            ClientStartExeTests.Xdotool($"mousemove {at.X} {at.Y} click 1");
            ClientStartExeTests.Xdotool("key ctrl+a");
            ClientStartExeTests.Xdotool("type " + Year);
            Loaded(shell);
            // Both the filter's bound year and the editor's visible text must equal the year, so a
            // partly typed value such as "20" fails here.
            Assert.Equal((Year, Year.ToString()), shell.Invoke(() => (год.Год.Value, All(box).OfType<TextBox>().Single().Text)));
        }

        /// <summary>The rows a grid of the view shows, from its "Показано N из M" line.</summary>
        private static int[] Shown(ClientShell shell, Control view) => shell.Invoke(() => All(view).OfType<LabelControl>()
            .Select(l => Regex.Match(l.Text ?? "", @"^Показано (\d+) из")).Where(m => m.Success)
            .Select(m => int.Parse(m.Groups[1].Value)).ToArray());

        /// <summary>
        /// All files of the reports folder, or none when the folder does not exist yet.
        /// </summary>
        private static string[] Reports() =>
            Directory.Exists(global::Mirivex.Clr.DirectoryAndFileUtilities.ReportsPath)
                ? Directory.GetFiles(global::Mirivex.Clr.DirectoryAndFileUtilities.ReportsPath)
                : new string[0];

        internal static void Click(ClientShell shell, Control root, string text)
        {
            // The first button anywhere in the tree whose text matches exactly. First throws when
            // there is none.
            var button = shell.Invoke(() => All(root).OfType<Button>().First(b => b.Text == text));
            // Posted without waiting, for the same reason as Command: a click may open a modal
            // dialog.
            shell.Post((Action)(() => button.PerformClick()));
        }

        /// <summary>Clicks a toolbar or popup-menu item of the view (a bar item it keeps in a field).</summary>
        private static void ClickBarItem(ClientShell shell, Control view, string field)
        {
            // Reads the private field by name. A renamed field gives a null-reference error here.
            var item = (DevExpress.XtraBars.BarItem)view.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            shell.Post((Action)(() => item.PerformClick()));
        }

        /// <summary>
        /// All non-blank label texts joined with " | ". Tests search them with regexes and print
        /// them in failure messages.
        /// </summary>
        private static string Texts(ClientShell shell, Control view) =>
            shell.Invoke(() => string.Join(" | ", All(view).OfType<LabelControl>().Select(l => l.Text).Where(t => !string.IsNullOrWhiteSpace(t))));

        [Fact]
        public void C24_the_four_analytics_list_the_customers_contracts_payments_and_deliveries()
        {
            // Plans are needed for the payments grid's plan column, and SeedGoods for the delivery
            // screens.
            var заказчик = Seed(true);
            SeedGoods(заказчик);
            using (var shell = new ClientShell(server))
            {
                // the grid's "Выгрузить в Excel ▸ xlsx": the rows written to a file of its own, read back
                void Export(Control view, string value)
                {
                    // One second back, so a file written by the export at once still counts as
                    // written after before.
                    var before = DateTime.UtcNow.AddSeconds(-1);
                    // The export button belongs to the view's first grid, not to the view itself.
                    ClickBarItem(shell, shell.Invoke(() => All(view).OfType<global::Mirivex.Controls.DXGrid.DXGridView>().First()), "barButtonItemExport2xlsx");
                    // Each export is identified by a value only this customer's rows hold.
                    OwnReport(shell, before, "Отчет", value);
                }
                // each opened by its menu command, the customer chosen, then "Обновить" (the limits reload on the choice)
                Command(shell, "OpenАналитикаПоОплатамClicked");
                var оплаты = Opened<Costs.Presentation.Forms.Аналитики.АналитикаПоОплатам.АналитикаПоОплатамView>(shell);
                Loaded(shell);
                Choose(shell, оплаты, заказчик);
                ClickBarItem(shell, оплаты, "refreshButton");
                // one row per contract with payments: the three of Seed and the syringes, a contract's plan and payment on one
                // row with what is left of the plan
                Assert.True(shell.WaitFor(() => Shown(shell, оплаты).Contains(4), TimeSpan.FromSeconds(30)),
                    "payments: " + string.Join(",", Shown(shell, оплаты)));
                // The DevExpress grid view behind the wrapper, read on the UI thread.
                var rows = shell.Invoke(() => All(оплаты).OfType<global::Mirivex.Controls.DXGrid.DXGridView>().First().GetGridView());
                // For each visible row it reads four columns by name and keeps the single row
                // whose contract number is "Д-<INN>-i". Single fails on none or on duplicates, for
                // example if two loads ran side by side.
                object[] Row(int i) => shell.Invoke(() => Enumerable.Range(0, rows.RowCount).Select(h => new[] { "Номер контракта", "План оплаты по контракту", "Факт оплаты",
                    "Осталось оплатить в текущем периоде" }.Select(c => rows.GetRowCellValue(h, rows.Columns.ColumnByName(c))).ToArray()).Single(r => Equals(r[0], "Д-" + заказчик.ИНН + "-" + i)));
                // What is left is plan minus paid: 200 000 − 150 000 = 50 000 here, and 400 000 −
                // 300 000 = 100 000 in the next check.
                Assert.Equal(new object[] { "Д-" + заказчик.ИНН + "-1", 200000m, 150000m, 50000m }, Row(1));
                Assert.Equal(new object[] { "Д-" + заказчик.ИНН + "-2", 400000m, 300000m, 100000m }, Row(2));
                // Checked by the third contract's number, a row the asserts above do not cover.
                Export(оплаты, "Д-" + заказчик.ИНН + "-3");

                Command(shell, "OpenАналитикаПоЛимитам2Clicked");
                var лимиты = Opened<Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.АналитикаПоЛимитамView>(shell);
                Loaded(shell);
                Choose(shell, лимиты, заказчик);
                // one line of the year (no КБК/статья given), paid 150 000 + 300 000 + 50 000 + 10 000
                Assert.True(shell.WaitFor(() => Shown(shell, лимиты).Contains(1), TimeSpan.FromSeconds(30)),
                    "limits: " + string.Join(",", Shown(shell, лимиты)) + " " + string.Join("; ", shell.UiErrors));
                // The exported line's paid sum: 150 000 + 300 000 + 50 000 + 10 000 = 510 000.
                Export(лимиты, "510000");
                // its "График" of the line: the contracts' payment plan 200 000 + 400 000 and the paid sum as figures
                var chart = (DevExpress.XtraCharts.ChartControl)лимиты.GetType().GetField("chartФактическаяОплата", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(лимиты);
                // Series 2 and 3 are read in that order, so SequenceEqual also requires the plan,
                // 600 000, to come before the paid sum, 510 000.
                Assert.True(shell.WaitFor(() => shell.Invoke(() => chart.Series[2].Points.Concat(chart.Series[3].Points).SelectMany(p => p.Values ?? new double[0]).SequenceEqual(new[] { 600000.0, 510000.0 })), TimeSpan.FromSeconds(10)),
                    shell.Invoke(() => string.Join("; ", chart.Series.Select(x => string.Join(",", x.Points.SelectMany(p => p.Values ?? new double[0]))))));

                Command(shell, "OpenАналитикаПоПоставкеClicked");
                var поставки = Opened<Costs.Presentation.Forms.Аналитики.АнализПоставок.АналитикаПоПоставкеView>(shell);
                Loaded(shell);
                Choose(shell, поставки, заказчик);
                ClickBarItem(shell, поставки, "refreshButton");
                // the syringes' one delivery document
                Assert.True(shell.WaitFor(() => Shown(shell, поставки).Contains(1), TimeSpan.FromSeconds(30)),
                    "deliveries: " + string.Join(",", Shown(shell, поставки)) + " " + string.Join("; ", shell.UiErrors));
                // The delivery screen's export holds the syringes' OKPD2 code.
                Export(поставки, "32.50.13.110");

                Command(shell, "OpenАналитикаПоПоставкамИОплатамClicked");
                var поставкиИОплаты = Opened<Costs.Presentation.Forms.Аналитики.ПоПоставкамИОплатам.АналитикаПоПоставкамИОплатамView>(shell);
                Loaded(shell);
                Choose(shell, поставкиИОплаты, заказчик);
                ClickBarItem(shell, поставкиИОплаты, "refreshButton");
                // the delivery and the four payments
                Assert.True(shell.WaitFor(() => Shown(shell, поставкиИОплаты).Contains(5), TimeSpan.FromSeconds(30)),
                    "deliveries and payments: " + string.Join(",", Shown(shell, поставкиИОплаты)) + " " + string.Join("; ", shell.UiErrors));
                // Found by the delivery document number from SeedGoods.
                Export(поставкиИОплаты, "ТН-4");
                // No handler threw during any of the four screens.
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C25_44fz_control_computes_the_customers_annual_volume_from_its_contracts()
        {
            // Seed without plans: its contracts add nothing to the planned annual volume, so only
            // the contract below counts.
            var заказчик = Seed();
            // the annual volume sums the year's payment plans of the customer's contracts (Seed's contracts have none): a
            // fourth contract of 300 000 planned to be paid 180 000 this year and 120 000 the next
            var способ = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll()
                .First(x => x.Закон == Закон.ФЗ_44 && x.ТипРазмещения == ТипРазмещения.Аукцион);
            // No registry number is needed; only the payment plans feed the computed volume.
            var контракт = new Контракт { ЦенаКонтракта = 300000m, ДатаЗаключения = new DateTime(Year, 2, 15), НомерДоговора = "Д-" + заказчик.ИНН + "-5" };
            контракт.ExplicitSpecifiedПланОплаты.Add(new Costs.Domain.ПланыОплат.ПланОплатыКонтракта { Год = Year, СуммаВРублях = 180000m });
            контракт.ExplicitSpecifiedПланОплаты.Add(new Costs.Domain.ПланыОплат.ПланОплатыКонтракта { Год = Year + 1, СуммаВРублях = 120000m });
            var закупка = new Закупка(способ, заказчик, new ПланированиеЗакупки(new DateTime(Year, 1, 20), new СпецификацияЗакупки()))
            {
                ExplicitSpecifiedПроведениеЗакупки = new ПроведениеЗакупки(new DateTime(Year, 2, 1), РезультатПроведения.КонтрактБудетЗаключенСПобедителем),
                Контракт = контракт,
            };
            var saved = new ЗакупкаRemoteService(server.Http).Save(закупка, true);
            Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());
            using (var shell = new ClientShell(server))
            {
                Command(shell, "OpenКонтроль44Clicked");
                var view = Opened<Costs.Presentation.Контроль44.Контроль44View>(shell);
                shell.Invoke(() => view.Заказчик.Value = shell.ServiceFactory.GetЗаказчикService().Get(заказчик.Id));
                // "Совокупный годовой объем закупок: указан … р., вычислен … р." (the digits: the separators follow the culture)
                string Вычислен() => Regex.Match(Texts(shell, view), @"вычислен ([^р]*) р").Groups[1].Value;
                // Only digits are compared: 180 000,00 in any culture gives "18000000". The 120
                // 000 planned for next year must not be counted.
                Assert.True(shell.WaitFor(() => Regex.Replace(Вычислен(), @"\D", "") == "18000000", TimeSpan.FromSeconds(30)), Texts(shell, view));
                // each section's value stands on its caption's row
                Control Part(Control section, string name) => (Control)section.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(section);
                // For every section, each caption label and its value label must have Tops within
                // 8 pixels of each other, on both rows.
                Assert.All(shell.Invoke(() => All(view).OfType<Costs.Presentation.Контроль44.Контроль44РазделControl>().ToList()), section => Assert.True(shell.Invoke(() =>
                    Math.Abs(Part(section, "labelLabelВсегоМожно").Top - Part(section, "labelВсегоМожноСумма").Top) < 8
                    && Math.Abs(Part(section, "labelLabelЕщеМожно").Top - Part(section, "labelValueЕщёМожно").Top) < 8), "a value stands off its caption's row"));
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C25_44fz_control_drills_down_into_the_counted_smp_volume()
        {
            var заказчик = Seed();
            using (var shell = new ClientShell(server))
            {
                Command(shell, "OpenКонтроль44Clicked");
                var view = Opened<Costs.Presentation.Контроль44.Контроль44View>(shell);
                shell.Invoke(() => view.Заказчик.Value = shell.ServiceFactory.GetЗаказчикService().Get(заказчик.Id));
                // The computed text appearing shows the sections have loaded before the link is
                // clicked.
                Assert.True(shell.WaitFor(() => Texts(shell, view).Contains("вычислен"), TimeSpan.FromSeconds(30)), Texts(shell, view));
                // the counted SMP volume's link in the СМПиСОНО section
                shell.Invoke(() =>
                {
                    // The section is picked by the name of its Раздел value, and Single fails if
                    // none or two match.
                    var section = All(view).OfType<Costs.Presentation.Контроль44.Контроль44РазделControl>().Single(x => x.Раздел.ToString() == "СМПиСОНО");
                    var link = (Control)section.GetType().GetField("linkУчитываемыйОбъем", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(section);
                    // OnClick is called by reflection on the UI thread. This raises the link's
                    // Click handlers without a real mouse, and anything they post that throws is
                    // caught in UiErrors.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });
                });
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C26_quarterly_report_is_written_to_an_excel_file()
        {
            var заказчик = Seed();
            using (var shell = new ClientShell(server))
            {
                // Taken before the command, so the report written by "Сформировать" qualifies.
                var before = DateTime.UtcNow.AddSeconds(-1);
                Command(shell, "КвартальныйОтчетClicked");
                var view = Opened<Costs.Presentation.Forms.Отчеты.КвартальныйОтчет.КвартальныйОтчетView>(shell);
                shell.Invoke(() => view.Заказчик.Value = shell.ServiceFactory.GetЗаказчикService().Get(заказчик.Id));
                Click(shell, view, "Сформировать");
                // The report's file name starts with "1-контракты" and it holds the customer's
                // name.
                var cells = OwnReport(shell, before, "1-контракты", заказчик.Наименование);
                // The header cell on the first sheet names the organisation exactly.
                Assert.Contains(cells, c => c.Sheet == 0 && c.Text == "Наименование организации: " + заказчик.Наименование);
            }
        }

        [Fact]
        public void C27_smp_report_44_counts_the_customers_contracts_placed_among_smp_and_the_223_report_opens()
        {
            var заказчик = Seed();
            SeedGoods(заказчик);
            using (var shell = new ClientShell(server))
            {
                Command(shell, "OpenОтчетСМПReportClicked");
                var smp = Opened<Costs.Presentation.View.CustomОтчетСМПView>(shell);
                // Waits for the first load, so the typed year does not reload beside it.
                Loaded(shell);
                // the report opens on the previous year
                TypeYear(shell, smp);
                Choose(shell, smp, заказчик);
                // a tab per line of the year's profile, the hand-entered lines (2.1, 2.2, 2.4, 2.6) on a page of their own
                Assert.Contains("Стр. 5. Объем закупок, осуществленных у СМП", Texts(shell, smp));
                Assert.Contains("Введите, если требуется, данные по следующим строкам отчета по СМП", Texts(shell, smp));
                // line 5: the two purchases placed among SMP only (Seed's first and the syringes), at what was paid in the year
                var стр5 = shell.Invoke(() => All(smp).OfType<Costs.Presentation.View.ListControls.CustomОтчетСМПListControl>()
                    .First(c => c.Name == ПоказательОтчетаСМП.СМП_5.ToString()));
                Assert.True(shell.WaitFor(() => Shown(shell, стр5).Contains(2), TimeSpan.FromSeconds(30)),
                    string.Join(",", Shown(shell, стр5)) + " " + string.Join("; ", shell.UiErrors));
                // 150 000 paid on Seed's first purchase + 10 000 on the syringes = 160 000. The
                // second auction and the small contract are not SMP-only.
                Assert.Equal(160000m, shell.Invoke(() => стр5.Сумма.Value));
                // and on the page of computed figures
                var стр5Итог = shell.Invoke(() => All(smp).OfType<Costs.Presentation.View.Controls.ОтчетСМПАвтоПоказателиControl>().SelectMany(All)
                    .OfType<LabelControl>().Select(l => l.Text).First(t => t.StartsWith("Стр. 5.")));
                // A tab follows the colon, and the sum is formatted as N2 on the UI thread, so the
                // expected text follows the same culture.
                Assert.Equal("Стр. 5. Объем закупок, осуществленных у СМП (руб.):\t " + shell.Invoke(() => 160000m.ToString("N2")), стр5Итог);
                // "Печатная форма": the report written to an Excel file of its own, read back
                var before = DateTime.UtcNow.AddSeconds(-1);
                Click(shell, smp, "Печатная форма");
                var cells = OwnReport(shell, before, "отчетСМП", заказчик.ИНН);
                // line 5 in thousands
                Assert.Contains(cells, c => c.Text == "160");

                // sending to the EIS: the licence check comes first and refuses (no licence here), before any XML is built
                var send = shell.Invoke(() => All(smp).OfType<Button>().First(b => b.Text == "Отправить в ЕИС"));
                // Caught here directly, since PerformClick runs on the UI thread outside Command's
                // reflection wrapper.
                shell.Post((Action)(() =>
                {
                    try { send.PerformClick(); }
                    catch (Exception e) { shell.UiErrors.Enqueue(e); }
                }));
                var refused = Opened<Costs.Presentation.View.Dialogs.ExportForbiddenDialog>(shell);
                // The close button must lie within the dialog's visible area.
                Assert.True(shell.Invoke(() => MainShellTests.Inside(refused, All(refused).OfType<Button>().Single(b => b.Text == "Закрыть"))), "Закрыть lies outside the dialog");
                Click(shell, refused, "Закрыть");
                Assert.True(shell.WaitFor(() => refused.IsDisposed, TimeSpan.FromSeconds(10)), "the refusal stays open");
                // nothing queued: the upload history, shown after queueing, does not open
                Thread.Sleep(1000);
                // The one-second sleep above gives a late history window time to appear before its
                // absence is checked.
                Assert.DoesNotContain(shell.Invoke(() => Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name).ToList()), n => n.StartsWith("ИсторияВыгрузок"));

                // Стр. 2.3: two purchases ticked in "Выберите закупки" (a click on the second one's box keeps the first)
                var стр23 = shell.Invoke(() => All(smp).OfType<Costs.Presentation.View.ListControls.CustomОтчетСМПListControl>()
                    .First(c => c.Name == ПоказательОтчетаСМП.ЕП_выгружаемый_2_3.ToString()));
                // An item of the line control's context menu, looked up again on each call.
                ToolStripItem Action(string text) => MainShellTests.MenuItems(стр23).First(i => i.Text == text);
                shell.Post((Action)(() => Action("Добавить закупки для учета").PerformClick()));
                Assert.True(shell.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "Выберите закупки"), TimeSpan.FromSeconds(30)), "no chooser");
                var chooser = shell.Invoke(() => Application.OpenForms.Cast<Form>().First(f => f.Text == "Выберите закупки"));
                var rows = shell.Invoke(() => All(chooser).OfType<DataGridView>().First());
                // At least two rows, so the row with index 1 exists before it is clicked.
                Assert.True(shell.WaitFor(() => shell.Invoke(() => rows.RowCount) >= 2, TimeSpan.FromSeconds(30)), "the chooser lists less than two purchases");
                // The centre of the first column's cell in the second row, turned into screen
                // coordinates for the real click.
                var box = shell.Invoke(() => { var r = rows.GetCellDisplayRectangle(0, 1, false); return rows.PointToScreen(new System.Drawing.Point(r.X + r.Width / 2, r.Y + r.Height / 2)); });
                ClientStartExeTests.Xdotool($"mousemove {box.X} {box.Y} click 1");
                Click(shell, chooser, "OK");
                Assert.True(shell.WaitFor(() => Shown(shell, стр23).Contains(2), TimeSpan.FromSeconds(30)), string.Join(",", Shown(shell, стр23)));
                // the row the list selects by itself is one the user can open or leave out at once
                Assert.True(shell.WaitFor(() => shell.Invoke(() => Action("Открыть").Enabled && Action("Не учитывать закупку").Enabled), TimeSpan.FromSeconds(10)), "Открыть and Не учитывать закупку stay grey");
                // The sum before one is left out. The wait below needs both fewer rows and a
                // smaller sum.
                var всего = shell.Invoke(() => стр23.Сумма.Value);
                shell.Post((Action)(() => Action("Не учитывать закупку").PerformClick()));
                Assert.True(shell.WaitFor(() => Shown(shell, стр23).Contains(1) && shell.Invoke(() => стр23.Сумма.Value) < всего, TimeSpan.FromSeconds(30)), string.Join(",", Shown(shell, стр23)));

                Command(shell, "OpenОтчетСМП223ReportClicked");
                var smp223 = Opened<Costs.Presentation.View.CustomОтчетСМП223View>(shell);
                Choose(shell, smp223, заказчик);
                // A fixed two seconds for the load, since this screen is not waited on with
                // Loaded.
                Thread.Sleep(2000);
                // its print form too: the customer's report written to an Excel file of its own, read back
                before = DateTime.UtcNow.AddSeconds(-1);
                Click(shell, smp223, "Печатная форма");
                Assert.Contains(OwnReport(shell, before, "отчетСМП223", заказчик.ИНН), c => c.Text == заказчик.Наименование);
                // a sum entered by hand ("Изменить..." over a line's contracts) is kept: closing the report saves its state
                // (every line's corrections, kilobytes of JSON), and the report opened again shows it
                var стр31 = ПоказательОтчетаСМП223.ВсеДоговорыБезИсключений;
                // The lambda reads smp223 each time it runs, so after the report is reopened below
                // it checks the new form.
                Func<decimal> сумма = () => shell.Invoke(() => ((Costs.Presentation.View.ListControls.CustomОтчетСМП223ListControl)smp223.GetПоказательControl(стр31)).Сумма.Value);
                Click(shell, (Control)smp223.GetПоказательControl(стр31), "Изменить...");
                // null when no "Введите число" window opens within 10 seconds; NotNull then fails.
                var dialog = shell.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "Введите число"), TimeSpan.FromSeconds(10))
                    ? shell.Invoke(() => Application.OpenForms.Cast<Form>().First(f => f.Text == "Введите число")) : null;
                Assert.NotNull(dialog);
                // The number is set as the editor's text directly, with no typing.
                shell.Invoke(() => All(dialog).OfType<TextEdit>().Single().Text = "12345.67");
                Click(shell, dialog, "ОК");
                Assert.True(shell.WaitFor(() => сумма() == 12345.67m, TimeSpan.FromSeconds(10)), сумма().ToString());
                shell.Invoke(() => smp223.Close());
                Command(shell, "OpenОтчетСМП223ReportClicked");
                smp223 = Opened<Costs.Presentation.View.CustomОтчетСМП223View>(shell);
                Choose(shell, smp223, заказчик);
                // The hand-entered 12 345.67 comes back after the reopen, which proves the state
                // was saved on close.
                Assert.True(shell.WaitFor(() => сумма() == 12345.67m, TimeSpan.FromSeconds(30)), сумма() + " " + string.Join("; ", shell.UiErrors));
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C27_smp_report_223_figures_follow_a_purchase_left_out_of_a_line()
        {
            // "77160" keeps these INNs apart from Seed's "77140" and C29's "77150".
            var inn = "77160" + (Interlocked.Increment(ref innCounter) + 70 + Environment.TickCount % 800).ToString("D5");
            var заказчик = new Заказчик("АО «Комбинат " + inn + "»") { ИНН = inn, КПП = "770101001" };
            Assert.False(new ЗаказчикRemoteService(server.Http).Add(заказчик, true).IsFail);
            // Any 223-FZ method serves here.
            var способ = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll().First(x => x.Закон == Закон.ФЗ_223);
            // a 223-FZ contract of 150 000 concluded and paid this year
            var исполнение = new ИнформацияОбИсполнении();
            исполнение.ДокументыОбОплате.Add(new ДокументОбОплате { Дата = new DateTime(Year, 3, 10), ФактическиОплачено = 150000m });
            var контракт = new Контракт { ЦенаКонтракта = 150000m, ДатаЗаключения = new DateTime(Year, 2, 15), НомерДоговора = "Д-" + inn, ПредметКонтракта = "Поставка кранов " + inn };
            контракт.AddИнформацияОбИсполнении(исполнение);
            // A 223-FZ purchase with only planning and a paid contract, with no conduct data or
            // registry number.
            var saved = new ЗакупкаRemoteService(server.Http).Save(new Закупка(способ, заказчик, new ПланированиеЗакупки(new DateTime(Year, 1, 20), new СпецификацияЗакупки())) { Контракт = контракт }, true);
            Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());
            using (var shell = new ClientShell(server))
            {
                Command(shell, "OpenОтчетСМП223ReportClicked");
                var smp223 = Opened<Costs.Presentation.View.CustomОтчетСМП223View>(shell);
                // Loaded runs twice, after opening and after the customer change, since both
                // reload the report.
                Loaded(shell);
                TypeYear(shell, smp223);
                Choose(shell, smp223, заказчик);
                Loaded(shell);
                // the contract added by hand to the SMSP line "without restrictions" counts in the SMSP volume...
                var стр32 = shell.Invoke(() => (Control)smp223.GetПоказательControl(ПоказательОтчетаСМП223.ДоговорыСмспБезОграничений));
                ToolStripItem Action(string text) => MainShellTests.MenuItems(стр32).First(i => i.Text == text);
                // The label named "label_1" holds the SMSP volume, ending with a tab and the sum.
                Func<string> объемСмсп = () => shell.Invoke(() => All(smp223).OfType<LabelControl>().First(l => l.Name == "label_1").Text);
                shell.Post((Action)(() => Action("Добавить закупки для учета").PerformClick()));
                Assert.True(shell.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "Выберите закупки"), TimeSpan.FromSeconds(30)), "no chooser");
                var chooser = shell.Invoke(() => Application.OpenForms.Cast<Form>().First(f => f.Text == "Выберите закупки"));
                // OK is clicked with no row ticked. The count of 1 below shows the chooser's
                // starting row is the one taken.
                Assert.True(shell.WaitFor(() => shell.Invoke(() => All(chooser).OfType<DataGridView>().First().RowCount) >= 1, TimeSpan.FromSeconds(30)), "the chooser lists nothing");
                Click(shell, chooser, "OK");
                Assert.True(shell.WaitFor(() => Shown(shell, стр32).Contains(1), TimeSpan.FromSeconds(30)), string.Join(",", Shown(shell, стр32)) + " " + string.Join("; ", shell.UiErrors));
                // The expected ending: a tab, a space and 150 000 as N2 in the UI thread's
                // culture.
                var сто50 = "\t " + shell.Invoke(() => 150000m.ToString("N2"));
                Assert.True(shell.WaitFor(() => объемСмсп().EndsWith(сто50), TimeSpan.FromSeconds(10)), объемСмсп());
                // ...and left out again, no longer
                Assert.True(shell.WaitFor(() => shell.Invoke(() => Action("Не учитывать закупку").Enabled), TimeSpan.FromSeconds(10)), "Не учитывать закупку stays grey");
                shell.Post((Action)(() => Action("Не учитывать закупку").PerformClick()));
                // Leaving the purchase out empties the line, so its count is 0, its sum is 0 and
                // the SMSP volume falls back to 0.
                Assert.True(shell.WaitFor(() => Shown(shell, стр32).Contains(0), TimeSpan.FromSeconds(30)), string.Join(",", Shown(shell, стр32)));
                Assert.Equal(0m, shell.Invoke(() => smp223.GetПоказательControl(ПоказательОтчетаСМП223.ДоговорыСмспБезОграничений).Сумма.Value));
                Assert.EndsWith("\t " + shell.Invoke(() => 0m.ToString("N2")), объемСмсп());
                Assert.Empty(shell.UiErrors);
            }
        }

        /// <summary>
        /// Ticks a node and, recursively, every node under it.
        /// </summary>
        private static void Check(TreeNode node)
        {
            node.Checked = true;
            foreach (TreeNode child in node.Nodes)
                Check(child);
        }

        [Fact]
        public void C28_procurement_register_report_is_written_to_an_excel_file()
        {
            var заказчик = Seed();
            var способ = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll()
                .First(x => x.Закон == Закон.ФЗ_44 && x.ТипРазмещения == ТипРазмещения.Аукцион);
            // A contract with no price and one line of 48 items for 12 345.60, the row the
            // register report must show.
            var контракт = new Контракт { ДатаЗаключения = new DateTime(Year, 5, 12), НомерДоговора = "Д-" + заказчик.ИНН + "-4" };
            контракт.Спецификации.Add(new СпецификацияКонтракта { Описание = "Бумага офисная " + заказчик.ИНН, Количество = 48m, Сумма = 12345.60m });
            var закупка = new Закупка(способ, заказчик, new ПланированиеЗакупки(new DateTime(Year, 1, 20), new СпецификацияЗакупки()))
            {
                ExplicitSpecifiedПроведениеЗакупки = new ПроведениеЗакупки(new DateTime(Year, 4, 20), РезультатПроведения.КонтрактБудетЗаключенСПобедителем),
                Контракт = контракт,
            };
            var saved = new ЗакупкаRemoteService(server.Http).Save(закупка, true);
            Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());
            using (var shell = new ClientShell(server))
            {
                var before = DateTime.UtcNow.AddSeconds(-1);
                Command(shell, "OpenРеестрЗакупокReportClicked");
                var view = Opened<Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок.РеестрЗакупокReportView>(shell);
                shell.Invoke(() =>
                {
                    view.Заказчик.Value = shell.ServiceFactory.GetЗаказчикService().Get(заказчик.Id);
                    // the user ticks every procurement method of the tree
                    foreach (var node in All(view).OfType<TreeView>().SelectMany(t => t.Nodes.Cast<TreeNode>()))
                        Check(node);
                });
                Click(shell, view, "Сформировать");
                // a row per specification line of the customer's contracts
                var cells = OwnReport(shell, before, "реестрзакупок", "Д-" + заказчик.ИНН + "-4");
                Assert.Contains(cells, c => c.Text == "Бумага офисная " + заказчик.ИНН);
                // The sum cell is parsed with Russian number rules (comma decimal, group
                // separators allowed) and must equal 12 345.60.
                Assert.Contains(cells, c => decimal.TryParse(c.Text, System.Globalization.NumberStyles.Number, new System.Globalization.CultureInfo("ru-RU"), out var sum) && sum == 12345.60m);
            }
        }

        /// <summary>Every cell of every sheet of the workbook <paramref name="file"/>, as the reader sees it (sheet index, text).</summary>
        private static List<(int Sheet, string Text)> CellTexts(string file)
        {
            using (var stream = File.OpenRead(file))
            {
                // WorkbookFactory picks the xls or xlsx reader from the stream's content.
                var book = NPOI.SS.UserModel.WorkbookFactory.Create(stream);
                var formatter = new NPOI.SS.UserModel.DataFormatter();
                // Each cell of each row of each sheet, as the text DataFormatter displays. Rows
                // that do not exist give no cells.
                return Enumerable.Range(0, book.NumberOfSheets)
                    .SelectMany(i => book.GetSheetAt(i).Cast<NPOI.SS.UserModel.IRow>().SelectMany(r => r.Cells).Select(c => (i, formatter.FormatCellValue(c))))
                    .ToList();
            }
        }

        /// <summary>Waits for the report this run wrote: a file named <paramref name="name"/>* (own name, numbered " (n)" when
        /// taken) in the reports folder, written since <paramref name="before"/>, whose cells hold <paramref name="value"/>.</summary>
        internal static List<(int Sheet, string Text)> OwnReport(ClientShell shell, DateTime before, string name, string value)
        {
            List<(int Sheet, string Text)> cells = null;
            // The candidates are files whose names start with name, written since before and not
            // empty. A file still being written fails to parse with IOException or
            // InvalidOperationException; that gives null, and the next poll tries again. The first
            // workbook with a cell containing value wins, within 60 seconds.
            shell.WaitFor(() => (cells = Reports().Where(f => Path.GetFileName(f).StartsWith(name) && File.GetLastWriteTimeUtc(f) >= before && new FileInfo(f).Length > 0)
                .Select(f => { try { return CellTexts(f); } catch (IOException) { return null; } catch (InvalidOperationException) { return null; } })
                .FirstOrDefault(c => c != null && c.Any(x => x.Text.Contains(value)))) != null, TimeSpan.FromSeconds(60));
            // On failure the message lists UI errors and every open form's type and title, up to
            // 20 control texts (none for the main window) and its private string fields.
            Assert.True(cells != null, "no report " + name + " holding " + value + "; " + string.Join("; ", shell.UiErrors.Select(e => e.ToString()))
                + string.Join("; ", shell.Invoke(() => Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + "[" + f.Text + "] " + string.Join(",", All(f).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)).Take(f == shell.MainForm ? 0 : 20)) + string.Join(",", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)))).ToList())));
            return cells;
        }

        [Fact]
        public void C29_monthly_223_report_prints_the_months_contracts_of_the_customer_to_an_excel_file()
        {
            // "77150" keeps this test's INNs apart from the other seeds.
            var inn = "77150" + (Interlocked.Increment(ref innCounter) + 70 + Environment.TickCount % 800).ToString("D5");
            var заказчик = new Заказчик("АО «Завод " + inn + "»") { ИНН = inn, КПП = "770101001" };
            Assert.False(new ЗаказчикRemoteService(server.Http).Add(заказчик, true).IsFail);
            var способ = new EntityRemoteService<СпособЗакупки>(server.Http, "api/SposobZakupki").GetAll().First(x => x.Закон == Закон.ФЗ_223);
            var закупка = new Закупка(способ, заказчик, new ПланированиеЗакупки(new DateTime(Year, 3, 1), new СпецификацияЗакупки()))
            {
                // The quantity cannot be set, and the price of 345 678.90 later shows on sheet 2.
                Контракт = new Контракт
                {
                    ЦенаКонтракта = 345678.90m, НевозможноОпределитьКоличество = true, ДатаЗаключения = new DateTime(Year, 4, 7), НомерДоговора = "Д-" + inn,
                    РеестровыйНомерКонтракта = "5" + inn + Year + "000077", ПредметКонтракта = "Поставка труб " + inn,
                },
            };
            // its supplier, and a line of syringes delivered in April
            закупка.Контракт.Поставщики.Add(new ПоставщикВКонтракте("ООО «Трубы " + inn + "»") { ИНН = "7703" + inn.Substring(4) });
            // The same syringes line as SeedGoods, here with an April delivery of Russian origin
            // for section 3 of the report.
            var шприцы = new СпецификацияКонтракта
            {
                Описание = "Шприцы 5 мл", ОКПД = "32.50.13.110", КлассификаторКода = КлассификаторКода.ОКПД2, ТипОбъектаЗакупки = ТипОбъектаЗакупки.Товар, Количество = 1000, ЦенаЗаЕдиницу = 10, Сумма = 10000,
            };
            закупка.Контракт.AddСпецификация(шприцы);
            var поставка = new ДокументОПоставке { Дата = new DateTime(Year, 4, 20), НомерДокумента = "ТН-" + inn };
            поставка.ОбъемыПоСпецификациям.Add(new ОбъемПоставленногоТовара { GuidСпецификации = шприцы.GUID, ОбъемПоставки = 1000, ПоставленоНаСумму = 10000, СтранаПроиcхождения = new Страна { Код = "643", Наименование = "Россия" } });
            // The collection initializer adds the delivery to the new execution info's list.
            закупка.Контракт.AddИнформацияОбИсполнении(new ИнформацияОбИсполнении { ДокументыОПоставке = { поставка } });
            var saved = new ЗакупкаRemoteService(server.Http).Save(закупка, true);
            Assert.False(saved.Errors.HasErrors(), ((global::Mirivex.Clr.Standard.ValidationResult)saved.Errors).ErrorsToString());
            // a contract of March, for the second month chosen
            var март = new Закупка(способ, заказчик, new ПланированиеЗакупки(new DateTime(Year, 2, 1), new СпецификацияЗакупки()))
            {
                Контракт = new Контракт
                {
                    ЦенаКонтракта = 1000m, НевозможноОпределитьКоличество = true, ДатаЗаключения = new DateTime(Year, 3, 10), НомерДоговора = "ДМ-" + inn,
                    РеестровыйНомерКонтракта = "5" + inn + Year + "000033", ПредметКонтракта = "Поставка кранов " + inn,
                },
            };
            // A March contract, so switching the month later must show it alone.
            Assert.False(new ЗакупкаRemoteService(server.Http).Save(март, true).Errors.HasErrors());
            using (var shell = new ClientShell(server))
            {
                Command(shell, "ViewOnOpenЕжемесячныйОтчет223ФзClicked");
                var view = Opened<Costs.Presentation.Forms.ЕжемесячныйОтчетПо223ФЗ.ЕжемесячныйОтчет223ФЗView>(shell);
                shell.Invoke(() =>
                {
                    // The month is set as its first day.
                    view.Месяц.Value = new DateTime(Year, 4, 1);
                    view.Заказчик.Value = shell.ServiceFactory.GetЗаказчикService().Get(заказчик.Id);
                });
                // the breakdown grid under the figures lists the month's contracts of the customer, once refreshed with its "Обновить"
                var расшифровка = (global::Mirivex.Controls.DXGrid.DXGridView)view.GetType().GetField("dxGridViewРасшифровка", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                // "Обновить" from the breakdown grid's context menu, posted like a user click.
                shell.Post((Action)(() => MainShellTests.MenuItems(расшифровка).First(i => i.Text == "Обновить").PerformClick()));
                // Waits for April's contract, found by its registry number ending 000077.
                Assert.True(shell.WaitFor(() => расшифровка.GetFilteredItems<Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.Отчет223ЗакупкаDto>()
                    .Any(x => x.РеестровыйНомерКонтракта == "5" + inn + Year + "000077"), TimeSpan.FromSeconds(30)), "the month's contract is not in the grid");
                // the goods of Russian origin: the contract's line with its supplier
                var раздел3 = All(view).OfType<global::Mirivex.Controls.DXGrid.DXGridView>().Single(x => x.Parent.GetType().Name == "ЕжемесячныйОтчет223ФЗGrid");
                Assert.True(shell.WaitFor(() => раздел3.GetFilteredItems<Costs.Presentation.Forms.Отчеты.ЕжемесячныйОтчет223ФЗ.ЕжемесячныйОтчет223ФЗРаздел3Или4Model>()
                    .Any(x => x.НомерДоговора == "Д-" + inn && x.Поставщик == "ООО «Трубы " + inn + "»"), TimeSpan.FromSeconds(30)), string.Join("; ", shell.Invoke(() =>
                    раздел3.GetFilteredItems<Costs.Presentation.Forms.Отчеты.ЕжемесячныйОтчет223ФЗ.ЕжемесячныйОтчет223ФЗРаздел3Или4Model>().Select(x => x.НомерДоговора + " " + x.Поставщик).ToList())));
                // a figure of the report clicked opens its contracts in the grid: the single-supplier ones (none), then all of them
                var group = (DevExpress.XtraLayout.LayoutControlGroup)view.GetType().GetField("layoutControlGroupРасшифровка", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                var всеCaption = shell.Invoke(() => group.Text);
                void Figure(string field)
                {
                    var label = (Control)view.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    var at = shell.Invoke(() => label.PointToScreen(new System.Drawing.Point(label.Width / 2, label.Height / 2)));
                    // --sync waits until the pointer has arrived before clicking, so the click
                    // lands on the label.
                    ClientStartExeTests.Xdotool($"mousemove --sync {at.X} {at.Y} click 1");
                }
                Figure("linkЕп");
                // The single-supplier figure changes the caption and leaves the grid empty, since
                // no contract here is single-supplier.
                Assert.True(shell.WaitFor(() => group.Text != всеCaption && !расшифровка.GetFilteredItems<Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.Отчет223ЗакупкаDto>().Any(), TimeSpan.FromSeconds(10)), group.Text);
                Figure("linkAll");
                Assert.True(shell.WaitFor(() => group.Text == всеCaption && расшифровка.GetFilteredItems<Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.Отчет223ЗакупкаDto>()
                    .Any(x => x.РеестровыйНомерКонтракта == "5" + inn + Year + "000077"), TimeSpan.FromSeconds(10)), group.Text);
                var button = shell.Invoke(() => All(view).OfType<Button>().First(b => b.Text == "Печатная форма"));
                // The print button is enabled only once the report has loaded, so it is waited for
                // before the click.
                Assert.True(shell.WaitFor(() => button.Enabled, TimeSpan.FromSeconds(30)), "the print button stayed off");
                var before = DateTime.UtcNow.AddSeconds(-1);
                Click(shell, view, "Печатная форма");

                var cells = OwnReport(shell, before, "ЕжемесячныйОтчет223ФЗ", "5" + inn + Year + "000077");
                // sheet 1: the customer; sheet 2: the month's contract with its subject and sum (digits: the separators follow the culture)
                Assert.Contains(cells, c => c.Sheet == 0 && c.Text == inn);
                Assert.Contains(cells, c => c.Sheet == 1 && c.Text == "Поставка труб " + inn);
                // 345 678,90 in any culture gives the digits "34567890".
                Assert.Contains(cells, c => c.Sheet == 1 && Regex.Replace(c.Text, @"\D", "") == "34567890");

                // another month chosen in the date box (its drop-down of the year's months): March's contract alone
                var dateEdit = (DateEdit)view.GetType().GetField("dateEditПериод", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                // The last button of the date edit opens its month drop-down.
                shell.Invoke(() => All(dateEdit).OfType<Button>().Last().PerformClick());
                // DateEdit's private monthPopup holds the month buttons.
                var monthsPopup = shell.Invoke(() => (ToolStripDropDown)typeof(DateEdit).GetField("monthPopup", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dateEdit));
                // Month buttons are tagged with the month number, so Tag 3 is March. Equals is
                // used because Tag holds a boxed int.
                shell.Invoke(() => All(((ToolStripControlHost)monthsPopup.Items[0]).Control).OfType<Button>().Single(b => Equals(b.Tag, 3)).PerformClick());
                Assert.Equal(new DateTime(Year, 3, 1), shell.Invoke(() => view.Месяц.Value));
                Assert.True(shell.WaitFor(() => расшифровка.GetFilteredItems<Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.Отчет223ЗакупкаDto>()
                    .Select(x => x.РеестровыйНомерКонтракта).SequenceEqual(new[] { "5" + inn + Year + "000033" }), TimeSpan.FromSeconds(30)), "the grid does not list March's contract alone");
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C30_reconciliation_act_lists_the_customers_contracts()
        {
            var заказчик = Seed();
            using (var shell = new ClientShell(server))
            {
                Command(shell, "ViewOnCreateОтчетАктСверкиИсполненияClicked");
                var view = Opened<Costs.Presentation.Forms.Отчеты.АктСверкиИсполнений.ОтчетАктСверкиИсполненияView>(shell);
                Choose(shell, view, заказчик);
                TypeYear(shell, view);
                // At least 3 rows, one for each of Seed's contracts.
                Assert.True(shell.WaitFor(() => Shown(shell, view).Any(n => n >= 3), TimeSpan.FromSeconds(30)), string.Join(",", Shown(shell, view)));
                // "Построить отчет в Excel" over the contract chosen in the list: its act written to an Excel file, read back
                var before = DateTime.UtcNow.AddSeconds(-1);
                shell.Invoke(() =>
                {
                    var grid = All(view).OfType<global::Mirivex.Controls.DXGrid.DXGridView>().First();
                    // Selects the second contract's row through its DTO, the row the export reads.
                    grid.SelectRow(grid.GetItems<ЗакупкаDto>().First(x => x.Номер_контракта == "Д-" + заказчик.ИНН + "-2"));
                });
                ClickBarItem(shell, view, "export2ExcelButton");
                // The act's file name starts with "актсверкиисполнения" and it holds the chosen
                // contract's number.
                var cells = OwnReport(shell, before, "актсверкиисполнения", "Д-" + заказчик.ИНН + "-2");
                Assert.Contains(cells, c => c.Text == заказчик.Наименование);
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C31_share_of_russian_goods_lists_the_customers_delivered_goods_under_the_national_regime()
        {
            var заказчик = Seed();
            SeedGoods(заказчик);
            using (var shell = new ClientShell(server))
            {
                Command(shell, "View_ДоляРоссийскихТоваров44Click");
                var view = Opened<Costs.Presentation.Forms.Отчеты.ДоляРосТоваров.ДоляРоссийскихТоваров44Form>(shell);
                Loaded(shell);
                shell.Invoke(() =>
                {
                    var filter = All(view).OfType<Costs.Presentation.Forms.Отчеты.ДоляРосТоваров.ДоляРоссийскихТоваровFilterControl>().First();
                    // the reporting year opens on the previous one until May
                    filter.ОтчетныйГод = Year;
                    // The private "заказчик" source of the filter, set directly since the filter
                    // offers no public customer property.
                    var customer = (global::Mirivex.UICommon.IDataSource<Заказчик>)filter.GetType().GetField("заказчик", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(filter);
                    customer.Value = shell.ServiceFactory.GetЗаказчикService().Get(заказчик.Id);
                });
                // one line of the restrictions appendix: the syringes, delivered in full and made in Russia
                Assert.True(shell.WaitFor(() => Shown(shell, view).Contains(1), TimeSpan.FromSeconds(30)),
                    Texts(shell, view) + " " + string.Join("; ", shell.UiErrors));
                var control = shell.Invoke(() => All(view).OfType<Costs.Presentation.Forms.Отчеты.ДоляРосТоваров.ДоляРоссийскихТоваровControl>().First());
                // its goods name is empty until the contract line has its regime: the line, among those needing clarification, is
                // opened from the report; its collapsed "Нац. режим" group is expanded by its button, the restriction ticked (the
                // appendix position comes with it), the line saved (warnings answered OK); the card, which then closes, is kept open
                // (Cancel to leaving it unsaved) and saved; the report back to its summary
                void Tick(string caption, bool on) { shell.Invoke(() => All(view).OfType<CheckEdit>().First(c => c.Properties.Caption == caption).Checked = on); Loaded(shell); }
                // Set once the "Отмена изменений" question has been answered with Cancel.
                var kept = false;
                // For up to 40 seconds, each visible message box is answered: Cancel to "Отмена
                // изменений", which keeps the card open unsaved, and OK to any other. This repeats
                // until done holds.
                void Answer(Func<bool> done) => Assert.True(shell.WaitFor(() =>
                {
                    foreach (var q in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        var leave = q.Text == "Отмена изменений";
                        kept |= leave;
                        q.DialogResult = leave ? DialogResult.Cancel : DialogResult.OK;
                    }
                    return done();
                }, TimeSpan.FromSeconds(40)), string.Join("\n", shell.UiErrors));
                // Per-specification rows, filtered to those that need clarification, so the
                // syringes line is the only row.
                Tick("По спецификациям", true);
                Tick("Нуждаются в уточнении", true);
                // The private GetItems gives the rows, and Single requires exactly one. Its
                // purchase Id lets the test check the saved regime on the server later.
                var id = shell.Invoke(() => ((IList<Costs.Presentation.Forms.Отчеты.ДоляРосТоваров.ДоляРосRowModel>)control.GetType()
                    .GetMethod("GetItems", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null)).Single().ЗакупкаId.Value);
                // Opens the editor of the row's contract line.
                ClickBarItem(shell, shell.Invoke(() => All(view).First(c => c.GetType().Name == "ДоляРоссийскихТоваровGrid")), "openОбъектЗакупкиButton");
                var line = Opened<Costs.Presentation.View.Editors.СпецификацияКонтрактаEditView>(shell);
                // Reads a private field of the given form or control.
                T Of<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
                var group = Of<DevExpress.XtraLayout.LayoutControlGroup>(line, "layoutControlGroupНац");
                // The group's caption must be laid out (CaptionBounds.Y above 0) before its
                // coordinates are used for the click.
                Assert.True(shell.WaitFor(() => line.Visible && !group.Expanded && group.ViewInfo.BorderInfo.CaptionBounds.Y > 0, TimeSpan.FromSeconds(10)));
                // A left mouse-down 8 pixels inside the caption's top-left corner, sent straight
                // to the layout control, expands the collapsed group.
                shell.Invoke(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Of<Control>(line, "rootLayoutControl"),
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, group.ViewInfo.BorderInfo.CaptionBounds.X + 8, group.ViewInfo.BorderInfo.CaptionBounds.Y + 8, 0) }));
                var ограничение = Of<CheckEdit>(line, "checkEditНацОграничение");
                Assert.True(shell.WaitFor(() => group.Expanded && ограничение.Visible, TimeSpan.FromSeconds(10)));
                shell.Invoke(() => ограничение.Checked = true);
                // Ticking the restriction fills the appendix position: "2 - " followed by the
                // syringes' name.
                Assert.Equal("2 - " + ШприцыВПриложенииОграничений, shell.Invoke(() => line.НаименованиеПеречняНацРежим.Value));
                shell.Post((Action)(() => All(line).OfType<Button>().First(b => b.Name == "okButton").PerformClick()));
                // Waits until the Cancel was given and the line editor has closed.
                Answer(() => kept && !line.Visible);
                var card = Opened<Costs.Forms.Закупки.ЗакупкаEditView>(shell);
                shell.Post((Action)(() => Of<Button>(card, "simpleButtonSaveЗакупка").PerformClick()));
                // Waits until the server's saved contract line carries the Ограничение regime.
                Answer(() => new ЗакупкаRemoteService(server.Http).Get(id).Контракт.Спецификации.Single().НацРежим == ОграниченияПоНацРежиму.Ограничение);
                Tick("По спецификациям", false);
                var rows = shell.Invoke(() => (IList<Costs.Presentation.Forms.Отчеты.ДоляРосТоваров.ДоляРосRowModel>)control.GetType()
                    .GetMethod("GetItems", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null));
                // Exactly one row, now with its appendix code and name, delivered 10 000 in total
                // and 10 000 from Russia.
                var row = Assert.Single(rows);
                Assert.Equal("32.50.13.110", row.КодОКПД2ИзПриложения);
                Assert.Equal("2 - " + ШприцыВПриложенииОграничений, row.НаименованиеТовараИзПриложения);
                Assert.Equal(10000m, row.ПоставленоAll);
                Assert.Equal(10000m, row.ПоставленоРф);
                // "Печатная форма": the server's form written to an Excel file, read back
                var before = DateTime.UtcNow.AddSeconds(-1);
                // The print button belongs to the report's grid control, not to the form.
                ClickBarItem(shell, shell.Invoke(() => All(view).First(c => c.GetType().Name == "ДоляРоссийскихТоваровGrid")), "печатнаяФормаButton");
                var cells = OwnReport(shell, before, "Отчет об объеме закупок товаров российского происхождения", "32.50.13.110");
                // The contract's registry number, as SeedGoods built it, appears in the form.
                Assert.Contains(cells, c => c.Text == "2" + заказчик.ИНН + Year + "000004");
                // Раздел I, "Наименование": the goods by the appendix
                Assert.Contains(cells, c => c.Text == "2 - " + ШприцыВПриложенииОграничений);
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C32_small_volume_post_report_from_the_register_is_written_to_an_excel_file()
        {
            var заказчик = Seed();
            using (var shell = new ClientShell(server))
            {
                var before = DateTime.UtcNow.AddSeconds(-1);
                // No command is raised: the test expects the purchase register to be open already
                // once the shell starts.
                var register = Opened<Costs.Presentation.Forms.ЗакупкаList.ЗакупкаDtoDictionaryView>(shell);
                Choose(shell, register, заказчик);
                ClickBarItem(shell, register, "постОтчетМалыйОбъемButton");
                // The post report's file name starts with "постОтчетМалыйОбъем" and it holds the
                // small-volume contract 3.
                var cells = OwnReport(shell, before, "постОтчетМалыйОбъем", "Д-" + заказчик.ИНН + "-3");
                // Contract 1 is an auction, not a small-volume purchase, so it must not appear in
                // the report.
                Assert.DoesNotContain(cells, c => c.Text.Contains("Д-" + заказчик.ИНН + "-1"));
            }
        }
    }
}
