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
    /// C03-C05, the procurement screens, driven as the program joins them from its main window, in the client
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

        private int SavePurchase(Заказчик заказчик, string регНомер, bool запросЦен)
        {
            var закупка = new Закупка(null, заказчик, new ПланированиеЗакупки(DateTime.Today, new СпецификацияЗакупки { Описание = "Перчатки смотровые", ЦенаЗаЕдиницу = 12.5m }));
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
                shell.Invoke(() => Click(Field<DXGridView>(все.view, "pGridView"), "barButtonItemExport2xlsx"));

                Assert.Equal(new[] { обычная, запрос }, все.ids);
                Assert.Equal(new[] { запрос }, запросыЦен.ids);
                var xlsx = Directory.GetFiles(reports, "*.xlsx").Except(before).Single();
                using (var file = File.OpenRead(xlsx))
                {
                    var sheet = new NPOI.XSSF.UserModel.XSSFWorkbook(file).GetSheetAt(0);
                    Assert.Equal(2, sheet.LastRowNum); // the header and the two purchases
                    Assert.Contains(Enumerable.Range(0, sheet.GetRow(0).LastCellNum).Select(i => sheet.GetRow(0).GetCell(i)?.ToString()), x => x == "Дата публикации");
                }
                Assert.Empty(shell.UiErrors);
            }
        }
    }
}
