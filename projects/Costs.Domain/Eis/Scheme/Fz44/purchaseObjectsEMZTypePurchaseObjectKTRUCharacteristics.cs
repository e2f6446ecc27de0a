/*
 * Collects characteristics for a KTRU classifier in two flat lists plus a reason text.
 * Reference-based entries are repeated characteristicsUsingReferenceInfo elements, and text-form
 * entries are repeated characteristicsUsingTextForm elements, each written without a wrapper. On
 * read, XmlSerializer gathers all same-named siblings into the matching array.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    /// Сведения о характеристиках товара
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseObjectsEMZTypePurchaseObjectKTRUCharacteristics
    {

        /// <summary>
        /// Both lists may be filled at once, since nothing here enforces one or the other. A null
        /// list writes no elements.
        /// </summary>
        private purchaseObjectsEMZTypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo[] characteristicsUsingReferenceInfoField;

        private manualCharacteristicWithSidsType[] characteristicsUsingTextFormField;

        /// <summary>
        /// Held as free text beside the two lists; a null value leaves the element out.
        /// </summary>
        private string addCharacteristicInfoReasonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingReferenceInfo")]
        public purchaseObjectsEMZTypePurchaseObjectKTRUCharacteristicsCharacteristicsUsingReferenceInfo[] characteristicsUsingReferenceInfo
        {
            get
            {
                return this.characteristicsUsingReferenceInfoField;
            }
            set
            {
                this.characteristicsUsingReferenceInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("characteristicsUsingTextForm")]
        public manualCharacteristicWithSidsType[] characteristicsUsingTextForm
        {
            get
            {
                return this.characteristicsUsingTextFormField;
            }
            set
            {
                this.characteristicsUsingTextFormField = value;
            }
        }

        /// <remarks/>
        public string addCharacteristicInfoReason
        {
            get
            {
                return this.addCharacteristicInfoReasonField;
            }
            set
            {
                this.addCharacteristicInfoReasonField = value;
            }
        }
    }
}
