using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.ПГ20;
using Costs.Domain.ПЗ223;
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
        private readonly ServerFixture server;
        public PlansTests(ServerFixture server) => this.server = server;

        private static IEnumerable<Control> All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static T Open<T>(ClientShell shell) where T : Control =>
            shell.Invoke(() => Application.OpenForms.Cast<Form>().ToList().SelectMany(f => new[] { (Control)f }.Concat(All(f))).OfType<T>().FirstOrDefault());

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
                var plan = new ПланГрафикЗакупок { Заказчик = Customer(shell), Год = 2030 };
                plan.Позиции.Add(new ПозицияПланаГрафикаЗакупок { Номер = 1, НаименованиеОбъектаЗакупки = "Поставка бумаги", ГодРазмещенияИзвещения = 2031 });
                Assert.True(service.Add(plan, true).IsSuccess);
                shell.Invoke(() => shell.UIFactory.CreateTenderPlan20Dictionary().RunAsDictionary(false));
                var list = Open<TenderPlan20DictionaryView>(shell);
                SelectFirstRow(shell, list);

                shell.Post(shell.ToolbarButton(list, "Копировать на следующий год"));

                Assert.True(shell.WaitFor(() => Open<Costs.Presentation.Forms.ПланГрафик.TenderPlan20EditView>(shell)?.Text.Contains("2031") == true, TimeSpan.FromSeconds(60)));
                var next = service.GetAllDTOs().Single(d => d.Год == 2031);
                Assert.Contains(service.Get(next.Id).Позиции, p => p.НаименованиеОбъектаЗакупки == "Поставка бумаги");

                // the next year's plan printed from its editor: the print form lists the copied position
                var editor = Open<Costs.Presentation.Forms.ПланГрафик.TenderPlan20EditView>(shell);
                var made = NmckAndSearchTests.Print(shell, () => All(editor).OfType<Button>().First(b => b.Text == "Печатная форма").PerformClick(),
                    "ПГ2020Отчет", "Поставка бумаги");
                Assert.Contains(made, t => t.Contains("2031"));
                Assert.Empty(shell.UiErrors);
            }
        }

        [Fact]
        public void C12_purchase_plan_print_form_is_written_to_excel()
        {
            using (var shell = new ClientShell(server))
            {
                var plan = new ПланЗакупок223 { Заказчик = Customer(shell), ОтчетныйГод = 2030 };
                plan.Позиции.Add(new ПозицияПланаЗакупок223
                {
                    ПорядковыйНомер = 1, ПредметДоговора = "Поставка бумаги", НМЦК = 150000m,
                    // the print form has a line per specification of a position
                    Спецификации = new HashSet<СпецификацияПозицииПланаЗакупок223> { new СпецификацияПозицииПланаЗакупок223 { ОКПД2 = "17.12.14.129", Количество = 500m } },
                });
                Assert.True(shell.ServiceFactory.GetPurchasePlan223Service().Add(plan, true).IsSuccess);
                shell.Invoke(() => shell.UIFactory.CreatePurchasePlan223Dictionary().RunAsDictionary(false));
                var list = Open<PurchasePlan223DictionaryView>(shell);
                SelectFirstRow(shell, list);

                var made = NmckAndSearchTests.Print(shell, shell.ToolbarButton(list, "Печатная форма"), "ПЗ223Отчет", "Поставка бумаги");

                Assert.Contains(made, t => t.Replace(" ", "").Replace("\u00a0", "").Contains("150000"));
                Assert.Contains("17.12.14.129", made);
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
