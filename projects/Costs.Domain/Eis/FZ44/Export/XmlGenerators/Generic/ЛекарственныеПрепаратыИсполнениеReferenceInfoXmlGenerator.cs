/*
 * Writes drug data in reference-info form, with drugs identified by external code, into the XML
 * constructor inherited from XmlGeneratorBase. It handles both contract specifications and
 * purchase specifications. Contract output runs GenerateNode → MNNsInfo → PackagingsReferenceInfo,
 * and a drug with no trade-name external code is handed to the text-form generator inside the same
 * position tag. Purchase output runs GenerateNode → DrugInfo, once for the main supply variant and
 * once for each additional variant. Tag opens and closes are paired in the order shown, and moving
 * one shifts the nesting of everything written after it.
 */
using System;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Контракты;
using Costs.Domain;
using Costs.Eis.Scheme;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using MoreLinq;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Generic
{
    internal class ЛекарственныеПрепаратыИсполнениеReferenceInfoXmlGenerator : XmlGeneratorBase
    {
        /// <summary>
        /// Gets the positionTradeName content for drugs that have no trade-name external code (see
        /// MNNsInfo).
        /// </summary>
        private readonly ЛекарственныеПрепаратыИсполнениеTextFormXmlGenerator _textFormXmlGenerator;

        internal ЛекарственныеПрепаратыИсполнениеReferenceInfoXmlGenerator(
            [NotNull] XmlConstructor outputConstructor,
            ЛекарственныеПрепаратыИсполнениеTextFormXmlGenerator textFormXmlGenerator)
            : base(outputConstructor, new КодСпособаЗакупкиВЕисResolver())
        {
            _textFormXmlGenerator = textFormXmlGenerator;
        }

        /// <summary>
        /// Does nothing unless the specification holds a drug. The isZNVLP flag, like the MNN code
        /// in MNNsInfo, is taken from the first entry of ЛекарственныеПрепараты, and First throws
        /// on an empty list.
        /// </summary>
        public void GenerateNode(СпецификацияКонтракта спецификацияКонтракта)
        {
            if (!спецификацияКонтракта.СпецификацияСЛекарственнымПрепаратом()) return;

            constructor.OpenTag("drugInfoUsingReferenceInfo");

            constructor.OpenTag("MNNsInfo");
            MNNsInfo(спецификацияКонтракта);
            constructor.CloseTag();

            // expirationDateCustomFormatInfo is left out entirely when no shelf life is set.
            if (спецификацияКонтракта.СрокГодности != null)
                constructor
                    .OpenTag("expirationDateCustomFormatInfo")
                    .Date("expirationDate", спецификацияКонтракта.СрокГодности)
                    .CloseTag();

            constructor.Bool("isZNVLP", спецификацияКонтракта.ЛекарственныеПрепараты.First().ЯвляетсяЖНВЛП);
            constructor.CloseTag();
        }

        /// <summary>
        /// Writes one MNNInfo with the first drug's MNN external code, then one positionTradeName
        /// per drug. For example, with three drugs where the second has an empty ВнешнийКодТН, the
        /// first and third get sid, code and packaging, and the second gets the text-form
        /// description.
        /// </summary>
        private void MNNsInfo(СпецификацияКонтракта спецификацияКонтракта)
        {
            var препарат = спецификацияКонтракта.ЛекарственныеПрепараты.First();

            using (constructor.AutoTag("MNNInfo"))
            {
                constructor.NodeValue("MNNExternalCode", препарат.ВнешнийКодМНН);

                using (constructor.AutoTag("positionsTradeName"))
                {
                    foreach (var лекарство in спецификацияКонтракта.ЛекарственныеПрепараты)
                    {
                        using (constructor.AutoTag("positionTradeName"))
                        {
                            // continue leaves the using block, so the positionTradeName AutoTag is
                            // disposed here just as on the normal path.
                            if (string.IsNullOrEmpty(лекарство.ВнешнийКодТН))
                            {
                                _textFormXmlGenerator.PositionTradeNameUsingTextForm(спецификацияКонтракта, лекарство);
                                continue;
                            }

                            constructor.NotEmpty.NodeValue("sid", лекарство.DrugTradeNameSid);
                            constructor.NodeValue("positionTradeNameExternalCode", лекарство.ВнешнийКодТН);
                            PackagingsReferenceInfo(спецификацияКонтракта, лекарство);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes packagingsInfo holding a single packagingInfo; the two trailing CloseTag calls
        /// close packagingInfo and then packagingsInfo.
        /// </summary>
        private void PackagingsReferenceInfo(СпецификацияКонтракта спецификацияКонтракта, ЛекарственныйПрепарат4Контракт лекарство)
        {
            constructor.OpenTag("packagingsInfo");
            constructor.OpenTag("packagingInfo");

            constructor.OpenTag("primaryPackagingInfo")
                .NodeValue("primaryPackagingName", лекарство.НазваниеУпаковки)
                .CloseTag();

            constructor.NodeValue("completeness", лекарство.КомплектностьУпаковки);

            // drugQuantity is written only when the quantity can be determined and is actually
            // set.
            if (!спецификацияКонтракта.НевозможноОпределитьКоличество)
                if (спецификацияКонтракта.Количество.HasValue)
                    constructor.Decimal11Digits("drugQuantity", спецификацияКонтракта.Количество);

            constructor.CloseTag();

            constructor.CloseTag();
        }

        /// <summary>
        /// Returns without output when there is no drug container or no main drug. NewNs switches
        /// the elements from Namespaces.Types to Namespaces.Common. The main drug is written with
        /// basicUnit, then each additional supply variant without it, all inside one drugsInfo.
        /// </summary>
        public void GenerateNode(СпецификацияЗакупки спецификацияЗакупки, СпособЗакупки способЗакупки, bool NewNs = false)
        {
            if (спецификацияЗакупки.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат == null) return;

            string ns = NewNs ? Namespaces.Common : Namespaces.Types;

            constructor.OpenTag("objectInfoUsingReferenceInfo", ns);

            constructor.OpenTag("drugsInfo", ns);

            DrugInfo(спецификацияЗакупки, способЗакупки, спецификацияЗакупки.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат, true, NewNs);

            foreach (var доп in спецификацияЗакупки.ЛекарственныйПрепаратContainer.ДополнительныеВариантыПоставки.WithEnumerable())
            {
                DrugInfo(спецификацияЗакупки, способЗакупки, доп, false, NewNs);
            }

            // Closes drugsInfo, so mustSpecifyDrugPackage becomes its sibling inside
            // objectInfoUsingReferenceInfo.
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
        /// Writes one drugInfo for a supply variant. The trade-name code is added only for the two
        /// placement types checked and only when present. Packaging follows the container's flag,
        /// and the quantity comes from the specification, so every variant carries the same
        /// drugQuantity.
        /// </summary>
        private void DrugInfo(СпецификацияЗакупки спецификацияЗакупки, СпособЗакупки способЗакупки, ЛекарственныйПрепаратBase лекарство, bool этоОсновнойВариантПоставки, bool newNs = false)
        {
            string ns = newNs ? Namespaces.Common : Namespaces.Types;

            constructor.OpenTag("drugInfo", ns);
            constructor.OpenTag("MNNInfo", ns).NodeValue("MNNExternalCode", лекарство.ВнешнийКодМНН, ns).CloseTag();

            if (способЗакупки.ТипРазмещения == ТипРазмещения.ТоргиЛекарственныеПрепараты ||
                способЗакупки.ТипРазмещения == ТипРазмещения.ЭлектронныйКаталогУЕД2022)
            {
                if (!лекарство.ВнешнийКодТН.IsNullOrEmpty())
                {
                    constructor.OpenTag("tradeInfo", ns);
                    constructor.NodeValue("positionTradeNameExternalCode", лекарство.ВнешнийКодТН, ns);
                    constructor.CloseTag();
                }
            }

            if (спецификацияЗакупки.ЛекарственныйПрепаратContainer?.НеобходимоУказатьСведенияОбУпаковке ?? false)
            {
                PackagingsInfo(лекарство, ns);
            }

            if (этоОсновнойВариантПоставки)
            {
                constructor.Bool("basicUnit", true, ns);
            }

            if (!спецификацияЗакупки.НевозможноОпределитьКоличество)
                if (спецификацияЗакупки.Количество.HasValue)
                    constructor.Decimal11Digits("drugQuantity", спецификацияЗакупки.Количество, ns);

            constructor.CloseTag();
        }

        /// <summary>
        /// A minimal drugInfoUsingReferenceInfo carrying only the trade-name external code, with no
        /// MNN or packaging data.
        /// </summary>
        public void GenerateNode([NotNull] ЛекарственныйПрепарат4Контракт лекарство)
        {
            constructor.OpenTag("drugInfoUsingReferenceInfo");
            constructor.NodeValue("positionTradeNameExternalCode", лекарство.ВнешнийКодТН);
            constructor.CloseTag();
        }

        /// <summary>
        /// Packaging quantities for one drug variant; DrugInfo calls this only when the container
        /// requires package details.
        /// </summary>
        void PackagingsInfo(ЛекарственныйПрепаратBase лекарство, string ns = Namespaces.Types)
        {
            constructor.OpenTag("packagingInfo", ns);
            constructor.Decimal("packaging1Quantity", лекарство.КолвоУпаковкиПервичное, ns, true);
            constructor.NodeValue("packaging2Quantity", лекарство.КолвоУпаковкиВторичное, ns);
            constructor.Decimal("sumaryPackagingQuantity", лекарство.FinalPackagingQuantity, null, true);
            constructor.CloseTag();
        }
    }
}
