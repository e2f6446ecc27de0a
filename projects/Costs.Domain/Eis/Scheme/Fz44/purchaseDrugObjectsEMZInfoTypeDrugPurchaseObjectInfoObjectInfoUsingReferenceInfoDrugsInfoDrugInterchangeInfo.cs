/*
 * Wraps a single drugInterchangeReferenceInfoEMZType so it can act as the drugInterchangeInfo
 * alternative of the drugsInfo choice. The serializer selects that element name because Item holds
 * an instance of this class. A null inner reference still writes an empty drugInterchangeInfo
 * element.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInterchangeInfo
    {

        private drugInterchangeReferenceInfoEMZType drugInterchangeReferenceInfoField;

        /// <remarks/>
        public drugInterchangeReferenceInfoEMZType drugInterchangeReferenceInfo
        {
            get
            {
                return this.drugInterchangeReferenceInfoField;
            }
            set
            {
                this.drugInterchangeReferenceInfoField = value;
            }
        }
    }
}
