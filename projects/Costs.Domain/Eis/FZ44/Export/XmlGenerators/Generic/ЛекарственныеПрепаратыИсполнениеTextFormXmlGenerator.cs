/*
 * Writes the text-form version of drug data into the XML constructor from XmlGeneratorBase. Names,
 * dosage, manufacturer, packaging and change reasons are spelled out rather than referenced by
 * code, for both contract and purchase specifications. Contract output runs GenerateNode →
 * DrugInfoUsingTextForm_MNNsInfo → PositionTradeNameUsingTextForm → PackagingsInfo, and the
 * reference-info generator also calls PositionTradeNameUsingTextForm for single positions.
 * Purchase output runs GenerateNode → DrugInfo for the main variant and each additional one.
 * Change reasons come either from the drug's ПричинаИзменения object or, for contract drugs, from
 * a classifier lookup by code, through the two DrugChangeInfo overloads.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Контракты;
using Costs.Eis.Scheme;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Costs.Decree.Dictionary;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain;
using MoreLinq;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Generic
{
    internal class ЛекарственныеПрепаратыИсполнениеTextFormXmlGenerator : XmlGeneratorBase
    {
        /// <summary>
        /// Built in the constructor from the same OkeiService; supplies the dosage string for
        /// dosageNormName and dosageGRLSValue.
        /// </summary>
        private readonly Domain.ЛекарственныеПрепараты.ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;
        /// <summary>
        /// Resolves the dosage unit's name from its OKEI code, used when no full dosage form is
        /// given.
        /// </summary>
        private readonly OkeiService _okeiService;

        internal ЛекарственныеПрепаратыИсполнениеTextFormXmlGenerator(
            [NotNull] XmlConstructor outputConstructor,
            OkeiService okeiService)
            : base(outputConstructor, new КодСпособаЗакупкиВЕисResolver())
        {
            _единицаИзмеренияЛекарстваHelper = new Domain.ЛекарственныеПрепараты.ЕдиницаИзмеренияЛекарстваHelper(okeiService);
            _okeiService = okeiService;
        }

        /// <summary>
        /// Contract-level entry point. It writes isZNVLP for the single drug returned by
        /// GetЛекарственныйПрепарат and has no drug-presence check of its own.
        /// </summary>
        public void GenerateNode(СпецификацияКонтракта спецификацияКонтракта)
        {
            var лекарство = спецификацияКонтракта.GetЛекарственныйПрепарат();

            constructor.OpenTag("drugInfoUsingReferenceInfo");

            constructor.OpenTag("MNNsInfo");
            DrugInfoUsingTextForm_MNNsInfo(спецификацияКонтракта);
            constructor.CloseTag();

            if (спецификацияКонтракта.СрокГодности != null)
                constructor.OpenTag("expirationDateCustomFormatInfo")
                    .Date("expirationDate", спецификацияКонтракта.СрокГодности)
                    .CloseTag();

            constructor.Bool("isZNVLP", лекарство.ЯвляетсяЖНВЛП);

            constructor.CloseTag();
        }

        /// <summary>
        /// Builds MNNInfo with one MNNTextForm and exactly one positionTradeName; the last three
        /// CloseTag calls close positionTradeName, positionsTradeName and MNNInfo, in that order.
        /// </summary>
        private void DrugInfoUsingTextForm_MNNsInfo(СпецификацияКонтракта спецификацияКонтракта)
        {
            var лекарство = спецификацияКонтракта.GetЛекарственныйПрепарат();

            constructor.OpenTag("MNNInfo");

            constructor.OpenTag("MNNTextForm");

            // When a change reason code is set, one trailing space is appended to the MNN name, so
            // "Name" is written as "Name "; otherwise the name is unchanged.
            if (string.IsNullOrEmpty(лекарство.ПричинаИзмененияCode))
            {
                constructor.NodeValue("MNNName", лекарство.НаименованиеМНН);
            }
            else
            {
                constructor.NodeValue("MNNName", лекарство.НаименованиеМНН + " ");
            }

            DrugChangeInfo(лекарство, Namespaces.Types);

            constructor.CloseTag();

            constructor.OpenTag("positionsTradeName");

            constructor.OpenTag("positionTradeName");

            PositionTradeNameUsingTextForm(спецификацияКонтракта, лекарство);

            constructor.CloseTag();

            constructor.CloseTag();

            constructor.CloseTag();
        }

        /// <summary>
        /// Writes one positionTradeNameUsingTextForm and closes only that element, so the caller
        /// must already have opened the enclosing positionTradeName. Called from
        /// DrugInfoUsingTextForm_MNNsInfo and from the reference-info generator.
        /// </summary>
        public void PositionTradeNameUsingTextForm(СпецификацияКонтракта спецификацияКонтракта, ЛекарственныйПрепарат4Контракт лекарство)
        {
            constructor.OpenTag("positionTradeNameUsingTextForm");

            constructor.NotEmpty.NodeValue("sid", лекарство.DrugTradeNameSid);

            constructor
                .OpenTag("tradeInfo")
                .NodeValue("tradeName", лекарство.ТорговоеНаименование)
                .CloseTag();

            constructor.NodeValue("certificateNumber", лекарство.НомерРегУдостоверения);

            constructor.OpenTag("dosageFormInfo")
                .NodeValue("dosageFormName", лекарство.ЛекарственнаяФорма)
                .CloseTag();

            // May be null when the code is not found; it serves only as the fallback dosage name
            // below.
            var ед = _okeiService.FindЕдиницаИзмерения(лекарство.ЕдиницаИзмеренияДозировкиКодОКЕИ);

            // dosageName prefers ПолнаяФормаДозировки and falls back to the OKEI unit name when
            // that is null, empty or whitespace. The format "{0:000}" pads a numeric code to at
            // least three digits, so 6 becomes "006" and 1234 stays "1234".
            constructor.OpenTag("dosageInfo")
                .NodeValue("dosageName",
                    string.IsNullOrWhiteSpace(лекарство.ПолнаяФормаДозировки) ? ед?.Наименование : лекарство.ПолнаяФормаДозировки)
                .OpenTag("dosageOKEI")
                    .NodeValue("code", string.Format("{0:000}", лекарство.ЕдиницаИзмеренияДозировкиКодОКЕИ))
                .CloseTag()
                .Decimal("dosageValue", лекарство.ЗначениеДозировки, null, true)
            .CloseTag();

            constructor.NodeValue("certificateKeeperName", лекарство.ВладелецРегУдостоверения);

            // With no country, countryCode gets an empty string; manufacturerInfo is written
            // either way.
            var code = лекарство.СтранаПроизводителя?.Код ?? string.Empty;

            constructor.OpenTag("manufacturerInfo")
                .OpenTag("manufacturerOKSM")
                    .NodeValue("countryCode", code)
                .CloseTag()
                .NodeValue("manufacturerName", лекарство.Производитель)
            .CloseTag();

            // Packaging data here comes from спецификацияКонтракта.GetЛекарственныйПрепарат(), not
            // from the лекарство parameter.
            PackagingsInfo(спецификацияКонтракта);

            // Binds to the ЛекарственныйПрепарат4Контракт overload, which resolves the reason
            // through the classifier.
            DrugChangeInfo(лекарство, Namespaces.Types);

            // The normalized names repeat the MNN name and dosage form; dosageNormName comes from
            // the OKEI-based helper and goes through constructor.NotEmpty.
            constructor.NodeValue("MNNNormName", лекарство.НаименованиеМНН);
            constructor.NotEmpty.NodeValue("dosageNormName", GetДозировкаInfo(лекарство));
            constructor.NodeValue("medicamentalFormNormName", лекарство.ЛекарственнаяФорма);

            constructor.CloseTag();
        }

        /// <summary>
        /// Two overloads, for the base and contract drug types, chosen by the argument's static
        /// type; both delegate to the same helper.
        /// </summary>
        private string GetДозировкаInfo(ЛекарственныйПрепаратBase лекарство) => 
            _единицаИзмеренияЛекарстваHelper.GetДозировкаInfo(лекарство);

        private string GetДозировкаInfo(ЛекарственныйПрепарат4Контракт лекарство) =>
            _единицаИзмеренияЛекарстваHelper.GetДозировкаInfo(лекарство);

        /// <summary>
        /// Writes packagingsInfo with one packagingInfo for the specification's drug. drugQuantity
        /// is added only when the quantity can be determined and is set, and the two final CloseTag
        /// calls close packagingInfo, then packagingsInfo.
        /// </summary>
        private void PackagingsInfo(СпецификацияКонтракта спецификацияКонтракта)
        {
            var лекарство = спецификацияКонтракта.GetЛекарственныйПрепарат();

            constructor.OpenTag("packagingsInfo");
            constructor.OpenTag("packagingInfo");

            constructor.OpenTag("primaryPackagingInfo")
                .NodeValue("primaryPackagingName", лекарство.НазваниеУпаковки)
                .CloseTag();

            constructor.Decimal("packaging1Quantity", лекарство.КолвоУпаковкиПервичное, null, true);
            constructor.NodeValue("packaging2Quantity", лекарство.КолвоУпаковкиВторичное);
            constructor.NodeValue("completeness", лекарство.КомплектностьУпаковки);

            if (!спецификацияКонтракта.НевозможноОпределитьКоличество)
                if (спецификацияКонтракта.Количество.HasValue)
                    constructor.Decimal11Digits("drugQuantity", спецификацияКонтракта.Количество);

            constructor.CloseTag();
            constructor.CloseTag();
        }

        /// <summary>
        /// Returns without output when the specification, its container or the main drug is null.
        /// newNs selects Namespaces.Common over Namespaces.Types. The main variant gets basicUnit
        /// and the additional variants do not, all within one drugsInfo, with
        /// mustSpecifyDrugPackage as its sibling.
        /// </summary>
        public void GenerateNode(СпецификацияЗакупки спецификацияЗакупки, СпособЗакупки способЗакупки, bool newNs = false)
        {
            if (спецификацияЗакупки?.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат == null) return;

            string ns = newNs ? Namespaces.Common : Namespaces.Types;

            constructor.OpenTag("objectInfoUsingTextForm", ns);
            constructor.OpenTag("drugsInfo", ns);

            DrugInfo(спецификацияЗакупки, способЗакупки, спецификацияЗакупки.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат, true, newNs);

            foreach (var доп in спецификацияЗакупки.ЛекарственныйПрепаратContainer.ДополнительныеВариантыПоставки.WithEnumerable())
            {
                DrugInfo(спецификацияЗакупки, способЗакупки, доп, false, newNs);
            }

            constructor.CloseTag();

            if (спецификацияЗакупки.ЛекарственныйПрепаратContainer.НеобходимоУказатьСведенияОбУпаковке)
            {
                constructor.OpenTag("mustSpecifyDrugPackage", ns)
                    .NodeValue("specifyDrugPackageReason", спецификацияЗакупки.ЛекарственныйПрепаратContainer.ОбоснованиеСведенийОбУпаковке, ns)
                    .CloseTag();
            }

            constructor.CloseTag();
        }

        /// <summary>
        /// Writes one drugInfo. The MNN-name space depends only on ПричинаИзменения being non-null,
        /// while DrugChangeInfo needs both the object and its code. The trade name is written only
        /// for the two placement types and when present, and every variant gets the specification's
        /// drugQuantity.
        /// </summary>
        private void DrugInfo(СпецификацияЗакупки спецификацияЗакупки, СпособЗакупки способЗакупки, ЛекарственныйПрепаратBase лекарство, 
            bool основнойВаринатПоставки, bool newNs)
        {
            string ns = newNs ? Namespaces.Common : Namespaces.Types;

            constructor.OpenTag("drugInfo", ns);
            constructor.OpenTag("MNNInfo", ns);
            if (лекарство.ПричинаИзменения == null)
            {
                constructor.NodeValue("MNNName", лекарство.НаименованиеМНН, ns);
            }
            else
            {
                constructor.NodeValue("MNNName", лекарство.НаименованиеМНН + " ", ns);
            }

            DrugChangeInfo(лекарство, ns);

            constructor.CloseTag();

            if (способЗакупки.ТипРазмещения == ТипРазмещения.ТоргиЛекарственныеПрепараты ||
                способЗакупки.ТипРазмещения == ТипРазмещения.ЭлектронныйКаталогУЕД2022)
            {
                if (!лекарство.ТорговоеНаименование.IsNullOrEmpty())
                {
                    constructor
                        .OpenTag("tradeInfo", ns)
                        .NodeValue("tradeName", лекарство.ТорговоеНаименование, ns)
                        .CloseTag();
                }
            }

            constructor.OpenTag("medicamentalFormInfo", ns)
                .NodeValue("medicamentalFormName", лекарство.ЛекарственнаяФорма, ns)
            .CloseTag();

            constructor.OpenTag("dosageInfo", ns)
                .NodeValue("dosageGRLSValue", GetДозировкаInfo(лекарство), ns)
            .CloseTag();

            if (спецификацияЗакупки.ЛекарственныйПрепаратContainer?.НеобходимоУказатьСведенияОбУпаковке ?? false)
            {
                PackagingsInfo(лекарство, ns);
            }

            // The unit element is written in Namespaces.Base, with the newNs flag passed through
            // to constructor.OKEI.
            if (спецификацияЗакупки.ЕдиницаИзмерения != null)
                constructor.OKEI(спецификацияЗакупки.ЕдиницаИзмерения, "manualUserOKEI", Namespaces.Base, newNs);

            DrugChangeInfo(лекарство, ns);

            if (основнойВаринатПоставки)
            {
                constructor.Bool("basicUnit", true, ns);
            }

            if (!спецификацияЗакупки.НевозможноОпределитьКоличество)
                if (спецификацияЗакупки.Количество.HasValue)
                    constructor.Decimal11Digits("drugQuantity", спецификацияЗакупки.Количество, ns);

            constructor.CloseTag();
        }

        /// <summary>
        /// Overload for the base drug type, driven by the ПричинаИзменения object attached to the
        /// drug. Nothing is written unless both the code and the object are present. The reason's
        /// flags decide whether commentOrRequestNumber and drugRef are written, each with the
        /// literal value "-".
        /// </summary>
        private void DrugChangeInfo(ЛекарственныйПрепаратBase лекарство, string ns)
        {
            if (string.IsNullOrEmpty(лекарство.ПричинаИзмененияCode) || лекарство.ПричинаИзменения == null) return;
            
            constructor.OpenTag("drugChangeInfo", ns);

            // drugChangeReason is in Namespaces.Common and its code in Namespaces.Base whatever ns
            // is passed; only drugChangeInfo itself follows ns.
            constructor.OpenTag("drugChangeReason", Namespaces.Common);
            constructor.NodeValue("code", лекарство.ПричинаИзмененияCode, Namespaces.Base);
            constructor.CloseTag();

            if (лекарство.ПричинаИзменения.MustSpecifyCommentOrRequestNumber)
            {
                constructor.NodeValue("commentOrRequestNumber", "-", Namespaces.Common);
            }

            if (лекарство.ПричинаИзменения.MustSpecifyDrugRef)
            {
                constructor.NodeValue("drugRef", "-", Namespaces.Common);
            }

            constructor.CloseTag();
        }

        /// <summary>
        /// Overload for contract drugs, which carry only a reason code. The code is looked up in
        /// КлассификаторStandard.ПричиныИзмененияЛП, and nothing is written if the code is empty or
        /// the lookup returns null or an empty element. The element found is cast to
        /// ПричинаИзмененияЛП, and the output then matches the base overload.
        /// </summary>
        private void DrugChangeInfo(ЛекарственныйПрепарат4Контракт лекарство, string ns)
        {
            if (string.IsNullOrEmpty(лекарство.ПричинаИзмененияCode)) return;
            
            var элемент = КлассификаторStandard.ПричиныИзмененияЛП.GetЭлемент(лекарство.ПричинаИзмененияCode);

            if (элемент == null || элемент.IsEmpty())
                return;

            var причинаИзмененияЛП = (ПричинаИзмененияЛП) элемент;

            constructor.OpenTag("drugChangeInfo", ns);

            constructor.OpenTag("drugChangeReason", Namespaces.Common);
            constructor.NodeValue("code", лекарство.ПричинаИзмененияCode, Namespaces.Base);
            constructor.CloseTag();

            if (причинаИзмененияЛП.MustSpecifyCommentOrRequestNumber)
            {
                constructor.NodeValue("commentOrRequestNumber", "-", Namespaces.Common);
            }

            if (причинаИзмененияЛП.MustSpecifyDrugRef)
            {
                constructor.NodeValue("drugRef", "-", Namespaces.Common);
            }

            constructor.CloseTag();
        }

        /// <summary>
        /// A flat drugInfoUsingTextForm with every field as a direct child, without the nested tags
        /// written by PositionTradeNameUsingTextForm.
        /// </summary>
        public void GenerateNode([NotNull] ЛекарственныйПрепарат4Контракт лекарство)
        {
            constructor.OpenTag("drugInfoUsingTextForm");
            constructor.NodeValue("MNNName", лекарство.НаименованиеМНН);
            constructor.NodeValue("tradeName", лекарство.ТорговоеНаименование);
            constructor.NodeValue("certificateNumber", лекарство.НомерРегУдостоверения);
            constructor.NodeValue("dosageFormName", лекарство.ЛекарственнаяФорма);
            constructor.Decimal("dosageValue", лекарство.ЗначениеДозировки, null, true);
            constructor.NodeValue("certificateKeeperName", лекарство.ВладелецРегУдостоверения);
            constructor.NotEmpty.NodeValue("manufacturerOKSMCode", лекарство.СтранаПроизводителя.With(x => x.Код));
            constructor.NodeValue("manufacturerName", лекарство.Производитель);
            constructor.NodeValue("primaryPackagingName", лекарство.НазваниеУпаковки);
            constructor.Decimal("packaging1Quantity", лекарство.КолвоУпаковкиПервичное, null, true);
            constructor.NodeValue("packaging2Quantity", лекарство.КолвоУпаковкиВторичное);
            constructor.CloseTag();
        }

        /// <summary>
        /// Packaging quantities for one purchase drug variant; DrugInfo calls this only when the
        /// container requires package details.
        /// </summary>
        void PackagingsInfo(ЛекарственныйПрепаратBase лекарство, string ns = Namespaces.Types)
        {
            constructor.OpenTag("packagingInfo", ns);
            constructor.Decimal("packaging1Quantity", лекарство.КолвоУпаковкиПервичное, ns, true);
            constructor.NodeValue("packaging2Quantity", лекарство.КолвоУпаковкиВторичное, ns);
            constructor.Decimal("sumaryPackagingQuantity", лекарство.FinalPackagingQuantity, ns, true);
            constructor.CloseTag();
        }
    }
}
