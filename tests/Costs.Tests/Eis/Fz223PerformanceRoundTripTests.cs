/*
 * Exports 223-FZ performance information for a purchase and reads the bytes back through the
 * 223-FZ import parser and wrapper creator, so the generator's output is checked against what the
 * import expects. A second test shows the generator refuses a customer INN of the wrong form,
 * naming the XML path in its message.
 */
using System;
using System.Text;
using System.Xml.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.PerformanceContract;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.Исполнение;
using Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract;
using Mirivex.Domain.Standard_1_2;
using Xunit;

namespace Costs.Tests.Eis
{
    public class Fz223PerformanceRoundTripTests
    {
        /// <summary>
        /// A new purchase on each call, so a test that changes it affects no other.
        /// </summary>
        static Закупка Purchase() => new Закупка
        {
            Заказчик = new Costs.Domain.Заказчик { ИНН = "7701000017", КПП = "770101001", Наименование = "ГБУ Библиотека" },
            Контракт = new Контракт
            {
                РеестровыйНомерКонтракта = "57701000017230000010000",
                НомерДоговора = "Д-17/23",
                ПредметКонтракта = "Поставка бумаги",
                ДатаЗаключения = new DateTime(2023, 4, 3),
            },
        };

        [Fact]
        public void Export_Performance223_ReadBackByTheImport()
        {
            // Generate returns UTF-8 bytes, decoded before parsing; the empty
            // ИнформацияОбИсполнении leaves termination false.
            var bytes = new Исполнение223XmlGenerator().Generate(Purchase(), new ИнформацияОбИсполнении());

            var (parsed, info) = new FZ223PerformanceContractParser().ParseDocument(XDocument.Parse(Encoding.UTF8.GetString(bytes)), "hash-3");
            var wrapper = Assert.Single(new FZ223PerformanceContractWrapperCreator().CreateWrappers(parsed, info));

            Assert.Equal(Закон.ФЗ_223, wrapper.Закон);
            Assert.Equal("57701000017230000010000", wrapper.РеестровыйНомерКонтракта);
            var data = Assert.IsType<FZ223PerformanceContractImportData>(wrapper.Source);
            Assert.Equal("7701000017", data.customer.ИНН);
            Assert.Equal("770101001", data.customer.КПП);
            Assert.Equal("Д-17/23", data.contract_name);
            Assert.Equal("Поставка бумаги", data.contract_lotInfo);
            Assert.Equal("ГБУ Библиотека", data.contract_agencyName);
            Assert.Equal(new DateTime(2023, 4, 3), data.contractDate);
            Assert.False(data.termination);
        }

        [Fact]
        public void Export_Performance223_WrongCustomerInnIsRefused()
        {
            var purchase = Purchase();
            // Five digits instead of ten, so Generate throws rather than return bytes.
            purchase.Заказчик.ИНН = "77010";
            var ex = Assert.Throws<InvalidOperationException>(() => new Исполнение223XmlGenerator().Generate(purchase, new ИнформацияОбИсполнении()));
            Assert.Contains("customer/mainInfo/inn", ex.Message);
        }
    }
}
