using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.Presentation.Controls;
using Costs.Presentation.Forms.РасчетПеней;
using Costs.Presentation.Forms.РасчетПеней.Calculator;
using Costs.Tests.Server;
using DevExpress.XtraBars;
using Unity;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>
    /// C13 (the web "procurement forming" page hands a prepared procurement to the program) and C23 (penalty
    /// calculation) behind the licence check (<see cref="ClientShell"/> over the in-process server).
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class WebFormingAndPenaltyTests
    {
        private readonly ServerFixture server;
        public WebFormingAndPenaltyTests(ServerFixture server) => this.server = server;

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        private static void ClickRibbon(ClientShell shell, string item) =>
            shell.Invoke(() => Field<BarItem>(shell.MainForm, item).PerformClick());

        private static T OpenForm<T>(ClientShell shell) where T : Form
        {
            T form = null;
            Assert.True(shell.WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault()) != null, TimeSpan.FromSeconds(30)), typeof(T).Name);
            return form;
        }

        /// <summary>
        /// Opens "Формирование закупок" from the ribbon and hands the page's message to the object the program binds for
        /// the page under "Js2NetLinkAgent" (the page's script calls it with a topic and the message as JSON text; the
        /// browser makes such calls off the UI thread). The task ends when the program has handled the message.
        /// </summary>
        private static Task PostFromFormingPage(ClientShell shell, string topic, string messageJson)
        {
            ClickRibbon(shell, "barButtonItemПланированиеЗакупок");
            var page = OpenForm<Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок.WebФормированиеЗакупокView>(shell);
            var browser = shell.Invoke(() => FindBrowser(page));
            var agent = Field<System.Collections.Generic.Dictionary<string, object>>(browser.JavascriptObjectRepository, "_objects")["Js2NetLinkAgent"];
            return Task.Run(() => agent.GetType().GetMethod("SendMessage")
                .Invoke(agent, new object[] { new Js2NetMessage { Topic = topic, MessageJson = messageJson } }));
        }

        [Fact]
        public void C13_procurement_forming_page_message_opens_a_new_procurement_editor_filled_from_the_message()
        {
            using (var shell = new ClientShell(server))
            {
                // the prepared procurement with its price calculation (the lowest offer taken)
                var sent = PostFromFormingPage(shell, "order-log-nmck", @"{""action"":""createZakupka"",""data"":{
                    ""procurementPreparation"":{""id"":""7"",""number"":""15"",""name"":""Канцтовары на 2027 год"",
                        ""creationDate"":""2026-12-10T10:00:00+03:00"",""positions"":[
                        {""id"":101,""name"":""Бумага офисная А4"",""code"":""17.12.14.129-00000001"",""count"":40,""purchaseType"":""Goods"",
                         ""okei"":{""code"":""796"",""name"":""Штука""}},
                        {""id"":102,""name"":""Скрепки"",""code"":""25.99.23.000"",""count"":10,""purchaseType"":""Goods""}]},
                    ""nmckCalculation"":{""id"":""c-1"",""calculationName"":""Канцтовары"",""aggregationFunc"":""Min"",""created"":""2026-12-09T10:00:00+03:00"",
                        ""nmckItems"":[{""order"":1,""name"":""Бумага офисная А4"",""okpd"":""17.12.14.129-00000001"",""count"":40,
                            ""procurementPreparationPositionId"":101,
                            ""propositions"":[{""supply"":{""supplyId"":""s-1"",""regNumber"":""0373100000126000001"",""price"":300.00}},
                                              {""supply"":{""price"":280.00}}]}]}}}");

                var editor = OpenForm<Costs.Forms.Закупки.ЗакупкаEditView>(shell);
                var planning = shell.Invoke(() => editor.ПланированиеЗакупкиWrapper.Value);
                Assert.Equal("Канцтовары на 2027 год", planning.Название);
                Assert.Equal(new (string, decimal?, decimal?)[] { ("Бумага офисная А4", 40m, 280m), ("Скрепки", 10m, null) },
                    planning.Спецификации.Select(x => (x.Описание, (decimal?)x.Количество, (decimal?)x.ЦенаЗаЕдиницу)).ToArray());
                Assert.True(sent.Wait(TimeSpan.FromSeconds(30)));
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C13_a_cancelled_choice_of_the_plan_schedule_position_opens_no_procurement_editor()
        {
            using (var shell = new ClientShell(server))
            {
                // a position of this year's plan-schedule: the program asks which one the procurement is made from
                // (loaded from the EIS as Планирование ▸ План-график ▸ "Загрузить из ЕИС" loads it, and saved)
                var customer = new Costs.Domain.Заказчик { Наименование = "МБОУ «Средняя школа № 14»", ИНН = "7808621210", КПП = "780201001", РеестровыйНомерВСПЗ = "07831000371" };
                Assert.True(shell.ServiceFactory.GetЗаказчикService().Add(customer, true).IsSuccess);
                var plans = shell.ServiceFactory.GetTenderPlan20Service();
                var plan = plans.GetEISTenderPlans(customer).Single(x => x.Год == DateTime.Now.Year);
                plan.Заказчик = customer;
                Assert.True(plans.Add(plan, true).IsSuccess);
                try
                {
                    var sent = PostFromFormingPage(shell, "order-log",
                        @"{""action"":""createZakupka"",""data"":{""procurementPreparation"":{""name"":""Бумага"",""positions"":[{""id"":1,""name"":""Бумага"",""count"":5}]}}}");
                    var choice = OpenForm<Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки.ВыборПпгДляСозданияЗакупкиListView>(shell);
                    shell.Invoke(() => choice.DialogResult = DialogResult.Cancel);

                    Assert.True(sent.Wait(TimeSpan.FromSeconds(30)));
                    Assert.False(shell.Invoke(() => Application.OpenForms.OfType<Costs.Forms.Закупки.ЗакупкаEditView>().Any()));
                    Assert.Empty(shell.UiErrors);
                }
                finally
                {
                    plans.Delete(plans.GetId(plan.Год, plan.Заказчик).Value);
                }
            }
        }

        private static CefSharp.WinForms.ChromiumWebBrowser FindBrowser(Control root) =>
            root.Controls.Cast<Control>().Select(c => c as CefSharp.WinForms.ChromiumWebBrowser ?? FindBrowser(c)).FirstOrDefault(b => b != null);

        /// <summary>The penalty calculator from the ribbon, its key rates taken as the server serves them.</summary>
        private РасчетПенейView OpenPenaltyCalculator(ClientShell shell)
        {
            // the server's own external-configs update (its scheduler runs it 5 minutes after start and every 6 hours;
            // the in-process server runs no background tasks): the config the outside service serves replaces an older
            // cached copy
            server.Container.Resolve<Costs.Server.Tasks.ExternalConfigsUpdater>().UpdateAll();
            ClickRibbon(shell, "barButtonItemРасчетПеней");
            return OpenForm<РасчетПенейView>(shell);
        }

        [Fact]
        public void C23_penalty_by_223_FZ_over_made_up_dates_is_the_unperformed_sum_times_each_key_rate_per_day_of_the_year()
        {
            using (var shell = new ClientShell(server))
            {
                var view = OpenPenaltyCalculator(shell);
                shell.Invoke(() => view.Parameters = new РасчетПениViewParameters
                {
                    ЗаконType = ПениCalculationЗаконType.Fz223, ЦенаКонтракта = 500000m, ФактическиИсполнено = 120000m,
                    ДатаНачалаПросрочки = new DateTime(2025, 12, 1), ДатаКонцаПросрочки = new DateTime(2026, 3, 1)
                });

                // 380 000 unperformed; the outside service's key rates: 16.5 % to 21.12.2025 (21 days), 16 % from 22.12.2025 to
                // 15.02.2026 (56 days, both years of 365 days), 15.5 % from 16.02.2026 (14 days); each part rounded to kopecks
                var expected = Math.Round(380000m * 21 * 16.5m / 100 / 365, 2) + Math.Round(380000m * 56 * 16m / 100 / 365, 2)
                               + Math.Round(380000m * 14 * 15.5m / 100 / 365, 2);
                Assert.Equal(15194.80m, expected);
                Assert.Equal(expected, shell.Invoke(() => view.Parameters.CуммаПеней));

                // "Печать": the calculation written to an Excel file of its own, read back
                var before = DateTime.UtcNow.AddSeconds(-1);
                AnalyticsAndReportsTests.Click(shell, view, "Печать");
                var cells = AnalyticsAndReportsTests.OwnReport(shell, before, "расчетПеней", "223-ФЗ");
                Assert.Contains(cells, c => decimal.TryParse(c.Text.Replace(',', '.'), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var sum) && sum == expected);
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C23_an_overdue_end_before_its_start_gives_no_penalty_and_nothing_to_save()
        {
            using (var shell = new ClientShell(server))
            {
                var view = OpenPenaltyCalculator(shell);
                var parameters = new РасчетПениViewParameters
                {
                    ЗаконType = ПениCalculationЗаконType.Fz223, ЦенаКонтракта = 500000m, ФактическиИсполнено = 120000m,
                    ДатаНачалаПросрочки = new DateTime(2026, 3, 1), ДатаКонцаПросрочки = new DateTime(2026, 3, 10)
                };
                shell.Invoke(() => view.Parameters = parameters);
                Assert.NotNull(shell.Invoke(() => view.Parameters.CуммаПеней));

                parameters.ДатаКонцаПросрочки = new DateTime(2026, 2, 28);
                shell.Invoke(() => view.Parameters = parameters);
                Assert.Null(shell.Invoke(() => view.Parameters.CуммаПеней));
                Assert.False(shell.Invoke(() => Field<Control>(view, "сохранитьВКонтрактButton").Enabled));
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
