/*
 * Writes the list of interchangeable drugs for a procurement specification. It starts with
 * isInterchange set to true, then writes one drugInfo element per drug in the container. For each
 * drug it picks the catalogue generator or the free-text generator, depending on whether the drug
 * was loaded from the EIS catalogue, and then adds the quantity and the multiplier. Both inner
 * generators share this class's XmlConstructor, so their output lands inside the drugInfo element
 * opened here.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// Генерация элемента заменимых лекарств <see cref="XsdTypes.v2019_1.drugInterchangeManualInfo"/>.
    /// </summary>
    internal class DrugInterchangeManualInfoGenerator
    {
        private readonly XmlConstructor _constructor;
        private readonly DrugInfoGenerator _drugInfoGenerator;
        private readonly DrugInfoUsingTextFormGenerator _drugInfoUsingTextFormGenerator;

        public DrugInterchangeManualInfoGenerator(XmlConstructor constructor)
        {
            _constructor = constructor;
            _drugInfoGenerator = new DrugInfoGenerator(constructor);
            _drugInfoUsingTextFormGenerator = new DrugInfoUsingTextFormGenerator(constructor);
        }

        public void Generate(СпецификацияЗакупки спецификация, ЛекарственныйПрепаратContainer4Извещение лекарственныйПрепаратContainer4Извещение, bool выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, string> getДозировка)
        {
            _constructor.NodeValue("isInterchange", true);

            var drugs = лекарственныйПрепаратContainer4Извещение.GetВсеЛп();
            var isUnknownQuantity = спецификация.НевозможноОпределитьКоличество;

            // Drugs are written in the container's order, and that order decides which one counts
            // as the main variant.
            for (var index = 0; index < drugs.Count; index++)
            {
                var drug = drugs[index];
                // Only index 0 is the main delivery variant. With drugs A, B and C, only A gets
                // basicUnit. An empty list writes just isInterchange.
                var isMainDeliveryVariant = index == 0;
                // Dosage is computed for every drug by the caller's delegate, even though only the
                // free-text path uses it.
                var дозировка = getДозировка(drug);
                DrugInfo(спецификация, drug, isMainDeliveryVariant, выводитьТорговоеНаименование, дозировка, isUnknownQuantity);
            }
        }

        private void DrugInfo(СпецификацияЗакупки спецификация, ЛекарственныйПрепарат4ЗакупкаBase лекарственныйПрепарат4ЗакупкаBase, bool этоОсновнойВариантПоставки, bool выводитьТорговоеНаименование, string дозировка, bool невозможноОпределитьКоличество)
        {
            using (_constructor.AutoTag("drugInfo"))
            {
                // A catalogue drug gets drugInfoUsingReferenceInfo, with packaging controlled by
                // the specification's container; any other drug gets drugInfoUsingTextForm.
                if (лекарственныйПрепарат4ЗакупкаBase.ЗагруженоИзСправочникаЕИС)
                {
                    using (_constructor.AutoTag("drugInfoUsingReferenceInfo"))
                        _drugInfoGenerator.Generate(лекарственныйПрепарат4ЗакупкаBase, этоОсновнойВариантПоставки, выводитьТорговоеНаименование, спецификация.ЛекарственныйПрепаратContainer.НеобходимоУказатьСведенияОбУпаковке);
                }
                else
                {
                    using (_constructor.AutoTag("drugInfoUsingTextForm"))
                    {
                        _drugInfoUsingTextFormGenerator.Generate(спецификация, лекарственныйПрепарат4ЗакупкаBase, этоОсновнойВариантПоставки, выводитьТорговоеНаименование, дозировка);
                    }
                }

                // drugQuantity is written only when the specification says the quantity can be
                // determined and the drug has a value; if either condition fails, it is omitted.
                if (!невозможноОпределитьКоличество)
                {
                    if (лекарственныйПрепарат4ЗакупкаBase.Количество.HasValue)
                    {
                        _constructor.Decimal11Digits("drugQuantity", лекарственныйПрепарат4ЗакупкаBase.Количество);
                    }
                }

                // The multiplier ignores the quantity rule and is written whenever the drug has
                // one.
                if (лекарственныйПрепарат4ЗакупкаBase.КоэффициентКратности.HasValue)
                {
                    _constructor.Decimal5Digits("quantityMultiplier", лекарственныйПрепарат4ЗакупкаBase.КоэффициентКратности);
                }
            }
        }
    }
}
