/*
 * Exercises the 44-FZ contract export in three ways. First, the termination XML generator writes
 * into a shared XmlConstructor whose root must already exist; the output is reparsed with LINQ to
 * XML and read in the types namespace. Second, a contract-change check reports a missing purchase
 * method. Third, supplier and payment-plan validator instances are reused after a failing input,
 * and the test checks they return no leftover errors for a valid one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Costs.Eis.FZ44.Export.Validators;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Xunit;

namespace Costs.Tests.EisExport
{
    public class ContractExportTests
    {
        /// <summary>
        /// Generated elements are looked up in this namespace. A lookup without it would return
        /// null and fail the assertions.
        /// </summary>
        static readonly XNamespace Types = "http://zakupki.gov.ru/oos/types/1";

        [Fact]
        public void ContractTermination_WritesReasonAndDocumentFromTheEisDirectory()
        {
            var constructor = new XmlConstructor();
            // The root must be created before the generator runs, because the termination element
            // is read back as a direct child of this root.
            constructor.CreateRootNode("contractProcedure");
            new РасторжениеXmlGenerator(constructor).GenerateNode(new Расторжение
            {
                ФактическиОплаченоЗаказчиком = 1500.5m,
                ДатаРасторженияКонтракта = new DateTime(2023, 6, 1),
                ПричинаРасторженияКонтрактаДопТекст = "По соглашению сторон",
                ПричинаРасторженияКонтрактаCode = "1",
                ПричинаРасторженияКонтрактаДокументCode = "1",
                ДатаДокумента = new DateTime(2023, 5, 30),
                НомерДокумента = "С-12",
            });

            var termination = XDocument.Parse(constructor.Document.OuterXml).Root.Element(Types + "termination");
            // The decimal 1500.5 is expected with exactly two fraction digits, "1500.50". Likewise
            // 100m in the next test gives "100.00".
            Assert.Equal("1500.50", (string)termination.Element(Types + "paid"));
            // StartsWith leaves whatever follows the date part, such as time or offset, unchecked.
            Assert.StartsWith("2023-06-01", (string)termination.Element(Types + "terminationDate"));
            // The input carries only codes "1" and "1". The reason and document names asserted
            // here must therefore come from the directory lookup the generator does.
            Assert.Equal("Соглашение сторон", (string)termination.Element(Types + "reason").Element(Types + "name"));
            var doc = termination.Element(Types + "docTermination");
            Assert.Equal("Соглашение о расторжении контракта", (string)doc.Element(Types + "name"));
            Assert.Equal("С-12", (string)doc.Element(Types + "documentNum"));
            // No decision date is written for this input.
            Assert.Null(termination.Element(Types + "decisionDate"));
        }

        [Fact]
        public void ContractTermination_WithUnknownReasonCode_IsWrittenWithoutReason()
        {
            var constructor = new XmlConstructor();
            constructor.CreateRootNode("contractProcedure");
            // This reason code matches no directory entry. The generator is expected not to throw,
            // to omit the reason element and still to write the paid sum.
            new РасторжениеXmlGenerator(constructor).GenerateNode(new Расторжение
            {
                ФактическиОплаченоЗаказчиком = 100m,
                ДатаРасторженияКонтракта = new DateTime(2023, 6, 1),
                ПричинаРасторженияКонтрактаCode = "нет такой причины",
            });

            var termination = XDocument.Parse(constructor.Document.OuterXml).Root.Element(Types + "termination");
            Assert.Equal("100.00", (string)termination.Element(Types + "paid"));
            Assert.Null(termination.Element(Types + "reason"));
        }

        [Fact]
        public void ContractChange_WithoutPurchaseMethod_ReportsTheMissingMethod()
        {
            // Only a customer and an empty contract are given, and the first argument is null.
            var закупка = new Закупка(null, new Заказчик { Наименование = "ГБУ Библиотека" }, new Контракт());

            // Both validator dependencies are null, so this validation path must produce its
            // message without touching them.
            var result = new ЭкспортКонтрактаValidator(null, null).ValidateИзменениеКонтракта(закупка);

            Assert.Contains("Не указан способ закупки", result.ToValidationResult().ErrorsToString());
        }

        [Fact]
        public void SupplierValidator_ReusedForAValidSupplier_ReportsNoErrorsOfThePreviousOne()
        {
            // One validator instance checks both suppliers. The second result must not carry
            // errors found for the first.
            var validator = new ЭкспортПоставщикValidator(null);
            // A Russian individual with no address, ИНН, registration date or contacts. The
            // validator must reject it.
            var неверный = new Поставщик { Страна = ГосударствоПоставщика.РоссийскаяФедерация, ТипОрганизации = ТипОрганизацииПоставщика.ФизическоеЛицо };
            var верный = new Поставщик
            {
                Страна = ГосударствоПоставщика.РоссийскаяФедерация,
                ТипОрганизации = ТипОрганизацииПоставщика.ФизическоеЛицо,
                АдресМестаНахождения = "г. Москва, ул. Тверская, 1",
                ИНН = "500100732259",
                ДатаПостановкиНаУчет = new DateTime(2015, 3, 1),
                КонтактнаяИнформация = new КонтактнаяИнформация { Имя = "Иван", Фамилия = "Петров", ЭлектроннаяПочта = "ip@example.ru", Телефон = "+74950000000" },
            };

            // The failing call runs first, so any errors kept inside the validator between calls
            // would surface in the next result.
            Assert.True(validator.Validate(неверный).HasErrors());
            var result = validator.Validate(верный);

            // result.ToString() is the assertion message, so a failure prints the errors that
            // remain.
            Assert.False(result.HasErrors(), result.ToString());
        }

        [Fact]
        public void PaymentPlanValidator_ReusedForAValidContract_ReportsNoErrorsOfThePreviousOne()
        {
            var validator = new ЭкспортПланаОплатКонтрактаValidator();
            // Has a conclusion date but no stages and no payment plan, which must fail validation.
            var безПлана = new Контракт { ДатаЗаключения = new DateTime(2025, 1, 20) };
            var этап = new ЭтапИсполненияВКонтракте { StartDate = new DateTime(2025, 2, 1), EndDate = new DateTime(2025, 6, 30) };
            var сПланом = new Контракт { ДатаЗаключения = new DateTime(2025, 1, 20), ЭтапыИсполнения = new List<ЭтапИсполненияВКонтракте> { этап } };
            // The March 2025 plan entry is tied to the stage by a key holding the same start and
            // end dates as that stage.
            сПланом.ExplicitSpecifiedПланОплаты.Add(new ПланОплатыКонтракта
            {
                Год = 2025,
                Месяц = 3,
                СуммаВРублях = 1000m,
                ЭтапKey = new ПланОплатыКонтракта.ПланОплатыКонтрактаЭтапKey { StartDate = этап.StartDate, EndDate = этап.EndDate },
            });

            Assert.True(validator.Validate(безПлана).HasErrors());
            var result = validator.Validate(сПланом);

            Assert.False(result.HasErrors(), result.ToString());
        }
    }
}
