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
        static readonly XNamespace Integration = "http://zakupki.gov.ru/oos/extegration/1";
        static readonly XNamespace Types = "http://zakupki.gov.ru/oos/types/1";

        static Закупка Purchase()
        {
            var закупка = new Закупка(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Аукцион),
                new Заказчик { ИНН = "7701000017", КПП = "770101001", Наименование = "ГБУ Библиотека" },
                new ПланированиеЗакупки { Название = "Поставка бумаги" });
            закупка.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС { РеестровыйНомерЗакупки = "0373100000123000001" };
            return закупка;
        }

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

            var doc = XDocument.Parse(Generator().Create(Purchase(), изменение, new List<ПрикрепленныйФайлВЗакупке>()).OuterXml);

            Assert.Equal(Integration + "fcsNotificationCancel", doc.Root.Name);
            Assert.True(Version.TryParse((string)doc.Root.Attribute("schemeVersion"), out _));
            Assert.Equal("0373100000123000001", (string)doc.Root.Element(Types + "purchaseNumber"));
            Assert.NotNull((string)doc.Root.Element(Types + "docPublishDate"));
            var decision = doc.Root.Element(Types + "cancelReason").Element(Types + "responsibleDecision");
            Assert.StartsWith("2023-05-10T09:30:00", (string)decision.Element(Types + "decisionDate"));
            Assert.Equal("Отпала потребность", (string)doc.Root.Element(Types + "addInfo"));
            // No files: the empty attachments element is dropped rather than sent.
            Assert.Null(doc.Root.Element(Types + "attachments"));
        }

        [Fact]
        public void NoticeCancel_WithoutReason_IsRefused()
        {
            var изменение = new ИнформацияОбОтменеОпределенияПоставщика { ПричинаИзменения = new ОснованиеВнесенияИзменений() };

            var error = Assert.Throws<ArgumentException>(() => Generator().Create(Purchase(), изменение, new List<ПрикрепленныйФайлВЗакупке>()));
            Assert.Equal("Причина изменения не заполнена", error.Message);
        }
    }
}
