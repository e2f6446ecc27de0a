/*
 * Writes the fields of a drug taken from the EIS catalogue into the element the caller has already
 * opened, using the XmlConstructor passed at construction. Identifiers come first, then the MNN
 * external code. Optional trade name and packaging blocks follow, controlled by the caller's
 * flags, and a basic unit marker comes last for the main delivery variant. The call order fixes
 * the order of the written children.
 */
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Mirivex.Clr;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// Генерация информации о cправочнике ЕИС.
    /// </summary>
    internal class DrugInfoGenerator
    {
        private readonly XmlConstructor _constructor;

        public DrugInfoGenerator(XmlConstructor constructor)
        {
            _constructor = constructor;
        }

        internal void Generate(ЛекарственныйПрепарат4ЗакупкаBase лекарство, bool этоОсновнойВариантПоставки, bool выводитьТорговоеНаименование, bool необходимоУказатьСведенияОбУпаковке)
        {
            // sid is written only when it has a value, and externalSid only when it is non-empty,
            // so either may be missing from the output.
            if (лекарство.Sid != null)
                _constructor.NodeValue("sid", лекарство.Sid.Value);

            if (!лекарство.ExternalSid.IsNullOrEmpty())
                _constructor.NodeValue("externalSid", лекарство.ExternalSid);

            using (_constructor.AutoTag("MNNInfo"))
                _constructor.NodeValue("MNNExternalCode", лекарство.ВнешнийКодМНН);

            if (выводитьТорговоеНаименование)
            {
                using (_constructor.AutoTag("tradeInfo", withConditions: true))
                {
                    _constructor.NotEmpty.NodeValue("positionTradeNameExternalCode", лекарство.ВнешнийКодТН);
                }
            }

            // The packaging flag comes from the caller, which reads it from the specification's
            // drug container.
            if (необходимоУказатьСведенияОбУпаковке)
            {
                using (_constructor.AutoTag("packagingInfo"))
                {
                    _constructor.Decimal("packaging1Quantity", лекарство.КолвоУпаковкиПервичное);
                    _constructor.NodeValue("packaging2Quantity", лекарство.КолвоУпаковкиВторичное);
                    _constructor.Decimal("sumaryPackagingQuantity", лекарство.FinalPackagingQuantity);
                }
            }

            // Only the main delivery variant gets basicUnit, and it is always written as true;
            // every other variant omits it.
            if (этоОсновнойВариантПоставки)
                _constructor.Bool("basicUnit", true);
        }
    }
}
