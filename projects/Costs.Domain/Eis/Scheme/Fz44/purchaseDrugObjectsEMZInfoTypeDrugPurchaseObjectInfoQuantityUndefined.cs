/*
 * Represents the quantityUndefined alternative among the Items of a drug purchase object. It holds
 * a flag, price text and a wrapped list of customers, each with a purchased flag.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoQuantityUndefined
    {

        private bool quantityUndefinedField;

        private string priceField;

        /// <summary>
        /// Written as a drugPurchaseObjectCustomersInfo wrapper holding
        /// drugPurchaseObjectCustomerInfo items. Null entries are not written as nil elements, and
        /// a null array omits the wrapper.
        /// </summary>
        private purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoQuantityUndefinedDrugPurchaseObjectCustomerInfo[] drugPurchaseObjectCustomersInfoField;

        /// <remarks/>
        public purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoQuantityUndefined()
        {
            // The flag starts true, and XmlSerializer runs this constructor before reading, so a
            // document that omits the quantityUndefined element still yields true. The bool has no
            // Specified flag, so it is always written, including false if a caller changes it.
            this.quantityUndefinedField = true;
        }

        /// <remarks/>
        public bool quantityUndefined
        {
            get
            {
                return this.quantityUndefinedField;
            }
            set
            {
                this.quantityUndefinedField = value;
            }
        }

        /// <remarks/>
        public string price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("drugPurchaseObjectCustomerInfo", IsNullable = false)]
        public purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoQuantityUndefinedDrugPurchaseObjectCustomerInfo[] drugPurchaseObjectCustomersInfo
        {
            get
            {
                return this.drugPurchaseObjectCustomersInfoField;
            }
            set
            {
                this.drugPurchaseObjectCustomersInfoField = value;
            }
        }
    }
}
