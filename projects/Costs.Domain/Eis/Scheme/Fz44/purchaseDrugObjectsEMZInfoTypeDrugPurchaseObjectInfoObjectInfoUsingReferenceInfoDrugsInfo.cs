/*
 * Holds a single choice between drugInfo and drugInterchangeInfo in Item. XmlSerializer picks the
 * element name from the runtime type of Item: an instance of the DrugInfo class writes drugInfo,
 * and an instance of the DrugInterchangeInfo class writes drugInterchangeInfo. An object of any
 * other type cannot be serialized, and a null Item writes an empty drugsInfo element.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfo
    {

        private object itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugInfo", typeof(purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfo))]
        [System.Xml.Serialization.XmlElementAttribute("drugInterchangeInfo", typeof(purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInterchangeInfo))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}
