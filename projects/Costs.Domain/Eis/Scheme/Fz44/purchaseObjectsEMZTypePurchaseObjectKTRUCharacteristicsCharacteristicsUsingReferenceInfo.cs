/*
 * Adds a characteristicsFillingInstruction reference to refKTRUCharacteristicWithSidsType for one
 * reference-based characteristic entry. The inherited elements are written first, and a null
 * instruction is omitted.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseObjectsEMZTypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo : refKTRUCharacteristicWithSidsType
    {

        private characteristicsFillingInstructionsRef characteristicsFillingInstructionField;

        /// <remarks/>
        public characteristicsFillingInstructionsRef characteristicsFillingInstruction
        {
            get
            {
                return this.characteristicsFillingInstructionField;
            }
            set
            {
                this.characteristicsFillingInstructionField = value;
            }
        }
    }
}
