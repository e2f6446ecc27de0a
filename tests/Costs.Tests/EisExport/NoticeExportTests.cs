/*
 * Exercises two 44-FZ XML generators against in-memory purchases: the supplier-determination
 * cancel notice and the 2020 electronic-auction notice. Each test builds a Закупка through
 * Purchase, runs a generator, reparses the generated document's OuterXml as an XDocument, and
 * checks elements by qualified name or by local name. The cancel generator gets three null
 * dependencies and an OkeiService over an empty unit list, so these tests depend only on what the
 * generators read from the purchase and the change record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.Изменения;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.Извещения;
using Mirivex.Domain.Standard_1_2;
using Xunit;

namespace Costs.Tests.EisExport
{
    public class NoticeExportTests
    {
        /// <summary>
        /// Namespaces for the root element and for the cancel notice's child elements. The cancel
        /// test looks elements up by these qualified names, so a namespace change in the generator
        /// fails it.
        /// </summary>
        static readonly XNamespace Integration = "http://zakupki.gov.ru/oos/extegration/1";
        static readonly XNamespace Types = "http://zakupki.gov.ru/oos/types/1";

        static Закупка Purchase()
        {
            var закупка = new Закупка(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Аукцион),
                new Заказчик { ИНН = "7701000017", КПП = "770101001", Наименование = "ГБУ Библиотека" },
                new ПланированиеЗакупки { Название = "Поставка бумаги" });
            // Both the cancel test and the auction test expect this registry number back as
            // purchaseNumber.
            закупка.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС { РеестровыйНомерЗакупки = "0373100000123000001" };
            return закупка;
        }

        /// <summary>
        /// Builds a fresh generator on each call. Its unit-of-measure service is fed an empty list.
        /// </summary>
        static ОтменаОпределенияПоставщикаGenerator Generator() =>
            new ОтменаОпределенияПоставщикаGenerator(null, null, null, new OkeiService(() => new List<ЕдиницаИзмеренияTreeElementBase>()));

        [Fact]
        public void NoticeCancel_WritesNumberReasonAndSchemeVersion()
        {
            var изменение = new ИнформацияОбОтменеОпределенияПоставщика
            {
                ПричинаИзменения = new ОснованиеВнесенияИзменений { ПоРешениюЗаказчика = new ПоРешениюЗаказчика { ДатаРешения = new DateTime(2023, 5, 10, 9, 30, 0) } },
                ДополнительнаяИнформация = "Отпала потребность",
            };

            // Create takes the purchase, the change record and an empty attachment list. Its
            // OuterXml is reparsed so the assertions can use LINQ to XML.
            var doc = XDocument.Parse(Generator().Create(Purchase(), изменение, new List<ПрикрепленныйФайлВЗакупке>()).OuterXml);

            Assert.Equal(Integration + "fcsNotificationCancel", doc.Root.Name);
            // Checks only that the version attribute parses as a Version, not which version it is.
            Assert.True(Version.TryParse((string)doc.Root.Attribute("schemeVersion"), out _));
            Assert.Equal("0373100000123000001", (string)doc.Root.Element(Types + "purchaseNumber"));
            Assert.NotNull((string)doc.Root.Element(Types + "docPublishDate"));
            var decision = doc.Root.Element(Types + "cancelReason").Element(Types + "responsibleDecision");
            // StartsWith leaves room for whatever offset or fraction the generator writes after
            // the seconds.
            Assert.StartsWith("2023-05-10T09:30:00", (string)decision.Element(Types + "decisionDate"));
            Assert.Equal("Отпала потребность", (string)doc.Root.Element(Types + "addInfo"));
            // No files: the empty attachments element is dropped rather than sent.
            Assert.Null(doc.Root.Element(Types + "attachments"));
        }

        [Fact]
        public void ElectronicAuction2020_WritesRootPurchaseNumberAndMaxPrice()
        {
            var закупка = Purchase();
            // Switches to the electronic form and sets the EIS code list, which the notice must
            // echo as placingWay.
            закупка.СпособЗакупки = new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Аукцион, вЭлектроннойФорме: true) { КодыВЕисЧерезЗапятую = "EA20" };
            закупка.Заказчик.РеестровыйНомерВСПЗ = "03731000001";
            закупка.ExplicitSpecifiedПланированиеЗакупки.СовместныеТорги = СовместныеТорги.Нет;
            закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации.Add(new СпецификацияЗакупки
            {
                Описание = "Бумага офисная А4",
                Количество = 100,
                ЦенаЗаЕдиницу = 350m,
                Сумма = 35000m,
            });
            var отправка = new ОтправкаЗакупкиInfo(закупка, _ => false, 2024);

            var doc = XDocument.Parse(new EF2020Generator(null, null, new OkeiService(() => new List<ЕдиницаИзмеренияTreeElementBase>())).Create(отправка).OuterXml);

            Assert.Equal("epNotificationEF2020", doc.Root.Name.LocalName);
            Assert.Contains(doc.Descendants(), x => x.Name.LocalName == "placingWay" && x.Value == "EA20");
            Assert.Contains(doc.Descendants(), x => x.Name.LocalName == "purchaseNumber" && x.Value == "0373100000123000001");
            Assert.Contains(doc.Descendants(), x => x.Name.LocalName == "regNum" && x.Value == "03731000001");
            Assert.Contains(doc.Descendants(), x => x.Name.LocalName == "name" && x.Value == "Бумага офисная А4");
            // maxPrice matches the single specification line (100 × 350 = 35000), written with two
            // decimals and a dot separator.
            Assert.Contains(doc.Descendants(), x => x.Name.LocalName == "maxPrice" && x.Value == "35000.00");
        }

        [Fact]
        public void NoticeCancel_WithoutReason_IsRefused()
        {
            // The reason object exists but none of its variants is set. This is the case the
            // generator refuses.
            var изменение = new ИнформацияОбОтменеОпределенияПоставщика { ПричинаИзменения = new ОснованиеВнесенияИзменений() };

            var error = Assert.Throws<ArgumentException>(() => Generator().Create(Purchase(), изменение, new List<ПрикрепленныйФайлВЗакупке>()));
            // The test checks the exact message text, not just the exception type.
            Assert.Equal("Причина изменения не заполнена", error.Message);
        }
    }
}
