/*
 * Writes the fields of a drug entered as free text, not picked from the catalogue, into the
 * element the caller has opened. It writes the same identifiers as the catalogue path, then the
 * MNN name, trade name, dosage form, dosage, optional packaging, the specification's unit of
 * measure and the basic unit marker. A DrugChangeInfoGenerator sharing the same constructor adds a
 * drugChangeInfo block in three places: inside the MNN block, inside the trade block, and once at
 * the drug level. Each block is written only when the drug has both a change reason and its code.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Mirivex.Clr;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// Генерация информации о лекарстве, указанной в виде текста.
    /// </summary>
    internal class DrugInfoUsingTextFormGenerator
    {
        private readonly XmlConstructor _constructor;
        private readonly DrugChangeInfoGenerator _changeInfoGenerator;

        public DrugInfoUsingTextFormGenerator(XmlConstructor constructor)
        {
            _constructor = constructor;
            _changeInfoGenerator = new DrugChangeInfoGenerator(constructor);
        }

        internal void Generate(СпецификацияЗакупки спецификация, ЛекарственныйПрепарат4ЗакупкаBase лекарство, bool этоОсновнойВариантПоставки, bool выводитьТорговоеНаименование, string дозировка)
        {
            if (лекарство.Sid != null)
                _constructor.NodeValue("sid", лекарство.Sid.Value);

            if (!лекарство.ExternalSid.IsNullOrEmpty())
                _constructor.NodeValue("externalSid", лекарство.ExternalSid);

            using (_constructor.AutoTag("MNNInfo"))
            {
                // With no change reason the MNN name is written as stored; when a reason exists, a
                // trailing space is appended to it.
                if (лекарство.ПричинаИзменения == null)
                {
                    _constructor.NodeValue("MNNName", лекарство.НаименованиеМНН);
                }
                else
                {
                    _constructor.NodeValue("MNNName", лекарство.НаименованиеМНН + " ");
                }
                DrugChangeInfoType("drugChangeInfo", лекарство);
            }

            // Trade info needs both the caller's flag and a non-empty trade name; a null or empty
            // name drops the whole block, including its change info.
            if (выводитьТорговоеНаименование && !String.IsNullOrEmpty(лекарство.ТорговоеНаименование))
            {
                using (_constructor.AutoTag("tradeInfo"))
                {
                    _constructor.NodeValue("tradeName", лекарство.ТорговоеНаименование);
                    DrugChangeInfoType("drugChangeInfo", лекарство);
                }
            }
       
            using (_constructor.AutoTag("medicamentalFormInfo"))
                _constructor.NodeValue("medicamentalFormName", лекарство.ЛекарственнаяФорма);

            // The dosage value comes from the caller, which computes it per drug, not from the
            // drug object.
            using (_constructor.AutoTag("dosageInfo"))
                _constructor.NodeValue("dosageGRLSValue", дозировка);

            // Here packaging is decided by the specification's drug container, not by a parameter
            // as in the catalogue path.
            if (спецификация.ЛекарственныйПрепаратContainer.НеобходимоУказатьСведенияОбУпаковке)
            {
                using (_constructor.AutoTag("packagingInfo"))
                {
                    _constructor.Decimal("packaging1Quantity", лекарство.КолвоУпаковкиПервичное);
                    _constructor.NodeValue("packaging2Quantity", лекарство.КолвоУпаковкиВторичное);
                    _constructor.Decimal("sumaryPackagingQuantity", лекарство.FinalPackagingQuantity);
                }
            }

            // A missing unit of measure is replaced by a fixed fallback unit, so manualUserOKEI is
            // always written.
            _constructor.OKEI((спецификация.ЕдиницаИзмерения) ?? new ЕдиницаИзмерения("000", "-"), "manualUserOKEI");

            DrugChangeInfoType("drugChangeInfo", лекарство);

            if (этоОсновнойВариантПоставки)
                _constructor.Bool("basicUnit", true);
        }

        /// <summary>
        /// All three change info blocks go through this method, so each follows the same rules for
        /// when nothing is written.
        /// </summary>
        private void DrugChangeInfoType(string root, ЛекарственныйПрепарат4ЗакупкаBase лекарство)
        {
             _changeInfoGenerator.GenerateWithRoot(root, лекарство);
        }
    }
}
