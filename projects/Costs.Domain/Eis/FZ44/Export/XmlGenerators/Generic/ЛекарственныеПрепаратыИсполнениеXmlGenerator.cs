/*
 * Writes the drug-related XML nodes for contract specifications, delivered contract volumes and
 * procurement planning. For each item it hands the drug's description to one of two
 * sub-generators: the reference-info one when the drug was loaded from the ЕИС reference book,
 * otherwise the text-form one. Both sub-generators write through the same XmlConstructor, so every
 * method writes at the constructor's current position and must keep opened and closed tags
 * balanced. The three public GenerateNode overloads are separate entry points that share no state
 * besides the two sub-generators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.ExportXmlGenerators;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using JetBrains.Annotations;
using Mirivex.Clr;
using static Costs.Decree.Okpd2Helper;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Generic
{
    public class ЛекарственныеПрепаратыИсполнениеXmlGenerator : XmlGeneratorBase
    {
        private readonly ЛекарственныеПрепаратыИсполнениеReferenceInfoXmlGenerator referenceInfoXmlGenerator;
        private readonly ЛекарственныеПрепаратыИсполнениеTextFormXmlGenerator textFormXmlGenerator;

        public ЛекарственныеПрепаратыИсполнениеXmlGenerator([NotNull] XmlConstructor constructor, OkeiService okeiService)
            : base(constructor, new КодСпособаЗакупкиВЕисResolver())
        {
            // The text-form generator has to be built first, because the reference-info generator
            // receives it as a dependency.
            textFormXmlGenerator = new ЛекарственныеПрепаратыИсполнениеTextFormXmlGenerator(constructor, okeiService);
            referenceInfoXmlGenerator = new ЛекарственныеПрепаратыИсполнениеReferenceInfoXmlGenerator(constructor, textFormXmlGenerator);
        }

        public void GenerateNode(СпецификацияКонтракта спецификация)
        {
            if (спецификация == null) throw new ArgumentNullException("Спецификация контракта");
            // drugPurchaseObjectInfo is written only for specifications that carry a drug. The
            // KTRU check below is independent, so one specification can produce either block,
            // both, or neither.
            if (спецификация.СпецификацияСЛекарственнымПрепаратом())
            {
                constructor.OpenTag("drugPurchaseObjectInfo");
                // With no drug, the ?. chain yields null, ?? turns it into false, and the text
                // form is used.
                var referenceInfo = спецификация.GetЛекарственныйПрепарат()?.ЗагруженоИзСправочникаЕИС ?? false;
                if (referenceInfo)
                {
                    referenceInfoXmlGenerator.GenerateNode(спецификация);
                }
                else
                {
                    textFormXmlGenerator.GenerateNode(спецификация);
                }

                constructor.CloseTag();
            }

            if (спецификация.ИспользуетсяКТРУ)
            {
                GenerateNodeMedicalProductInfo(спецификация);
            }
        }

        private void GenerateNodeMedicalProductInfo(СпецификацияКонтракта спецификация)
        {
            // Nothing is written unless IsKtru accepts the code and НКМИ is non-empty.
            // isMedicalProduct is only ever written together with its medicalProductInfo block.
            if (!IsKtru(спецификация.КТРУ)) return;
            if (!string.IsNullOrEmpty(спецификация.НКМИ))
            {
                constructor.Bool("isMedicalProduct", true);
                constructor.OpenTag("medicalProductInfo");
                constructor.NodeValue("medicalProductCode", спецификация.НКМИ);
                constructor.CloseTag();
            }
        }

        /// <summary>
        /// Writes one quantityDrugContractSubject per delivered volume. Each volume is matched to
        /// its specification by GUID and then to a drug through FindЛп. Volumes with no match are
        /// skipped without error, so the wrapper tag can end up empty.
        /// </summary>
        public void GenerateNode(ICollection<ОбъемПоставленногоТовара> объемыПоСпецификациям, ICollection<СпецификацияКонтракта> спецификации, bool невозможноОпределитьКоличество)
        {
            using (constructor.AutoTag("quantityDrugContractSubjects"))
            {
                foreach (ОбъемПоставленногоТовара объем in объемыПоСпецификациям)
                {
                    СпецификацияКонтракта спецификацияКонтракта = спецификации.WithEnumerable().FirstOrDefault(x => x.GUID == объем.GuidСпецификации);
                    if (спецификацияКонтракта == null) continue;
                    ЛекарственныйПрепарат4Контракт лп = спецификацияКонтракта.FindЛп(объем);
                    if (лп == null) continue;

                    using (constructor.AutoTag("quantityDrugContractSubject"))
                    {
                        GenerateDrugQuantitySubjectElements(невозможноОпределитьКоличество, объем, спецификацияКонтракта, лп);
                        // The delivered cost is written after the subject elements, as the last
                        // child of each subject.
                        constructor.Decimal("fulfilmentCostRUR", объем.ПоставленоНаСумму);
                    }
                }
            }
        }

        private void GenerateDrugQuantitySubjectElements(bool невозможноОпределитьКоличество, ОбъемПоставленногоТовара объем, СпецификацияКонтракта спецификацияКонтракта, ЛекарственныйПрепарат4Контракт лп)
        {
            var sid = спецификацияКонтракта.SID;
            // A specification with an SID is identified by the SID alone. Only specifications
            // without one get a full productInfo block.
            if (!sid.HasValue)
            {
                ProductInfoNode(спецификацияКонтракта, невозможноОпределитьКоличество);
            }
            else
            {
                constructor.NodeValue("sid", sid);
            }

            DrugProductInfo(лп);

            constructor.NotEmpty.DecimalAsInteger("consumerPackagesQuantity", объем.ОбъемПоставки.Value);
            // Package price is the delivered sum divided by the delivered quantity: 1000 for 4
            // packages gives 250. Both values must be present, since .Value is read.
            constructor.NotEmpty.Decimal("packagePrice", объем.ПоставленоНаСумму.Value / объем.ОбъемПоставки.Value);

            // VATRateInfo is the only element in this method written in the base namespace.
            using (constructor.AutoTag("VATRateInfo", ns: "http://zakupki.gov.ru/oos/base/1"))
            {
                constructor.NodeValue("VATCode", объем.ЗначениеНДСВПроцентах.ПреобразоватьСтавкуНдсДляВыгрузки());
            }

            // A missing VAT amount is written as 0 instead of being omitted.
            constructor.Decimal("VATRUR", объем.ЗначениеНДСВРублях ?? 0);
            var серия = объем.Серия;
            // A null or empty series is written as a dash, so drugSeries always has content.
            if (string.IsNullOrEmpty(серия)) серия = "-";
            constructor.NodeValue("drugSeries", серия);
            // expirationDate is written only when a shelf life is set.
            if (объем.СрокГодности != null) { constructor.Date("expirationDate", объем.СрокГодности.Value); }
            constructor.Bool("isZNVLP", лп.ЯвляетсяЖНВЛП);
            // The price breakdown follows the isZNVLP flag and is written only for drugs flagged
            // as ЖНВЛП.
            if (лп.ЯвляетсяЖНВЛП)
            {
                PricesZNVLPInfo(объем);
            }

            // originCountry is written only when the producer country has a non-empty code.
            if (!string.IsNullOrEmpty(лп.СтранаПроизводителя?.Код))
            {
                using (constructor.AutoTag("originCountry"))
                {
                    constructor.NodeValue("countryCode", лп.СтранаПроизводителя?.Код);
                }
            }
        }

        /// <summary>
        /// The four figures are written as stored, with nothing derived or checked here.
        /// </summary>
        private void PricesZNVLPInfo(ОбъемПоставленногоТовара объем)
        {
            using (constructor.AutoTag("pricesZNVLPInfo"))
            {
                constructor.Decimal("maxSalesPrice", объем.ПредельнаяОтпускнаяЦена);
                constructor.Decimal("actualSalesPrice", объем.ФактическаяОтпускнаяЦена);
                constructor.Decimal("wholesaleAllowancesRUR", объем.СуммарнаяОптоваяНадбавкаВРублях);
                constructor.Decimal("wholesaleAllowancesInProcent", объем.СуммарнаяОптоваяНадбавкаВПроцентах);
            }
        }

        private int GetНДСВПроцентахСОкруглением(decimal? значениеНДСВПроцентах)
        {
            int calc20 = 5;
            int calc10 = 14;
            int calc0 = 18;

            if (!значениеНДСВПроцентах.HasValue) return 0;

            if (значениеНДСВПроцентах <= calc20) return 0;
            if (значениеНДСВПроцентах <= calc10) return 10;
            if (значениеНДСВПроцентах <= calc0) return 18;
            return 20;
        }

        private void DrugProductInfo(ЛекарственныйПрепарат4Контракт лп)
        {
            using (constructor.AutoTag("drugProductInfo"))
            {
                // The reference form needs both the flag and a non-empty external code; otherwise
                // the text form is used. The early return still closes drugProductInfo, because
                // leaving the using block disposes the AutoTag.
                if (лп.ЗагруженоИзСправочникаЕИС && !string.IsNullOrEmpty(лп.ВнешнийКодТН))
                {
                    referenceInfoXmlGenerator.GenerateNode(лп);
                    return;
                }

                textFormXmlGenerator.GenerateNode(лп);
            }
        }

        private void ProductInfoNode(СпецификацияКонтракта спецификацияКонтракта, bool невозможноОпределитьКоличество)
        {
            // A null specification writes nothing, not even an empty productInfo.
            if (спецификацияКонтракта == null) return;

            constructor.OpenTag("productInfo");

            // Only these three classifier values write a code. Any other value leaves productInfo
            // without one.
            switch (спецификацияКонтракта.КлассификаторКода)
            {
                case (КлассификаторКода.ОКПД): constructor.OKPD(спецификацияКонтракта.ОКПД); break;
                case (КлассификаторКода.ОКПД2): constructor.OKPD2(спецификацияКонтракта.ОКПД); break;
                case (КлассификаторКода.КТРУ): constructor.KTRU(спецификацияКонтракта.КТРУ); break;
            }

            constructor.LimitedString("name", спецификацияКонтракта.Описание, 2000)
                .OKEI(спецификацияКонтракта.ЕдиницаИзмерения)
                ;

            if (невозможноОпределитьКоличество)
            {
                // Сумма не должна выгружается в сведениях о невозможности определить цену контракта, поэтому здесь количество не выгружается
                constructor.Decimal11Digits("price", спецификацияКонтракта.ЦенаЗаЕдиницу.Value);
            }
            else
            {
                // Here price, quantity and sum are all written. In both branches ЦенаЗаЕдиницу
                // must have a value, since .Value is read.
                constructor.Decimal11Digits("price", спецификацияКонтракта.ЦенаЗаЕдиницу.Value)
                    .NotEmpty.Decimal11Digits("quantity", спецификацияКонтракта.Количество)
                    .Decimal("sum", спецификацияКонтракта.Сумма);
            }

            constructor.CloseTag();
        }

        /// <summary>
        /// Writes drugPurchaseObjectsInfo for a procurement plan. It contains one
        /// drugPurchaseObjectInfo per specification that has a drug, then the medical-indications
        /// flag when that case applies.
        /// </summary>
        public void GenerateNode(
            [NotNull] Costs.Domain.Закупки.ПланированиеЗакупки планированиеЗакупки,
            [NotNull] Costs.Domain.Заказчик заказчик,
            [NotNull] Costs.Domain.СпособЗакупки способЗакупки,
            [CanBeNull] Action generateAttachmentsAction = null,
            bool newNs = false
            )
        {
            // newNs switches every namespace: the wrapper uses EPtypes instead of types, its
            // children use common instead of types, and the customer regNum uses base instead of
            // types.
            string ns = newNs ? "http://zakupki.gov.ru/oos/common/1" : "http://zakupki.gov.ru/oos/types/1";
            constructor.OpenTag("drugPurchaseObjectsInfo", newNs ? "http://zakupki.gov.ru/oos/EPtypes/1" : "http://zakupki.gov.ru/oos/types/1");
            foreach (var планСпецификация in планированиеЗакупки.Спецификации)
            {
                Costs.Domain.ЛекарственныеПрепараты.ЛекарственныйПрепарат4Закупка lp = планСпецификация.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат;
                // Specifications with no drug container or no drug produce no element.
                if (lp == null) continue;

                constructor.OpenTag("drugPurchaseObjectInfo", ns);
                if (lp.ЗагруженоИзСправочникаЕИС)
                {
                    referenceInfoXmlGenerator.GenerateNode(планСпецификация, способЗакупки, newNs);
                }
                else
                {
                    textFormXmlGenerator.GenerateNode(планСпецификация, способЗакупки, newNs);
                }

                constructor.Bool("isZNVLP", lp.ЯвляетсяЖНВЛП, @namespace: ns);

                // For an undefined quantity, the price goes inside a quantityUndefined block with
                // a single customer marked as purchased. The chained CloseTags and the two calls
                // below close everything opened here, which leaves the writer back inside
                // drugPurchaseObjectInfo.
                if (планСпецификация.НевозможноОпределитьКоличество)
                {
                    constructor.OpenTag("quantityUndefined", @namespace: ns);
                    constructor.Bool("quantityUndefined", true);
                    constructor.Decimal11Digits("price", планСпецификация.ЦенаЗаЕдиницу, ns);

                    constructor.OpenTag("drugPurchaseObjectCustomersInfo", ns);
                    constructor
                        .OpenTag("drugPurchaseObjectCustomerInfo", ns)
                        .OpenTag("customer", ns).NodeValue("regNum", заказчик.РеестровыйНомерВСПЗ, newNs ? "http://zakupki.gov.ru/oos/base/1" : "http://zakupki.gov.ru/oos/types/1").CloseTag()
                        .Bool("drugPurchaseObjectIsPurchased", true, ns)
                        .CloseTag();
                    constructor.CloseTag();

                    constructor.CloseTag();
                }
                else
                {
                    // For a known quantity, the customer's quantity goes in
                    // drugQuantityCustomersInfo, followed by unit price and position total as
                    // siblings. Here too ЦенаЗаЕдиницу must have a value.
                    constructor.OpenTag("drugQuantityCustomersInfo", ns);
                    constructor
                    .OpenTag("drugQuantityCustomerInfo", ns)
                    .OpenTag("customer", ns).NodeValue("regNum", заказчик.РеестровыйНомерВСПЗ, newNs ? "http://zakupki.gov.ru/oos/base/1" : "http://zakupki.gov.ru/oos/types/1").CloseTag()
                    .Decimal11Digits("quantity", планСпецификация.Количество, ns)
                    .CloseTag();
                    constructor.CloseTag();
                    constructor.Decimal11Digits("pricePerUnit", планСпецификация.ЦенаЗаЕдиницу.Value, ns);
                    constructor.Decimal("positionPrice", планСпецификация.Сумма, ns);
                }
                constructor.CloseTag();
            }

            // After all positions, purchases of drugs by medical indications get
            // p7Ch2St83Purchase. They also get a medicalCommissionDecision wrapper, but only when
            // a callback is supplied; the callback writes that wrapper's content.
            if (способЗакупки.СлучайРазмещения == Mirivex.Domain.Standard_1_2.СлучайРазмещения.ЛекарстваПоМедицинскимПоказаниям)
            {
                constructor.Bool("p7Ch2St83Purchase", true, ns);
                if (generateAttachmentsAction != null)
                {
                    constructor.OpenTag("medicalCommissionDecision", ns);
                    generateAttachmentsAction();
                    constructor.CloseTag();
                }
            }

            // Closes drugPurchaseObjectsInfo, which was opened before the loop.
            constructor.CloseTag();
        }
    }
}
