/*
 * Groups per-customer drug quantities with an optional total and serves as one of the Items
 * alternatives of the drug purchase object. The customer entries are written as repeated
 * drugQuantityCustomerInfo elements directly inside this element, with no wrapper, and a null
 * array writes none.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfo
    {

        private purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfoDrugQuantityCustomerInfo[] drugQuantityCustomerInfoField;

        /// <summary>
        /// Nothing here sums the customer quantities into total; it holds whatever was read or set.
        /// It is written only when totalSpecified is true, so a total of 0 needs that flag to
        /// appear in the XML.
        /// </summary>
        private decimal totalField;

        private bool totalFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugQuantityCustomerInfo")]
        public purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfoDrugQuantityCustomerInfo[] drugQuantityCustomerInfo
        {
            get
            {
                return this.drugQuantityCustomerInfoField;
            }
            set
            {
                this.drugQuantityCustomerInfoField = value;
            }
        }

        /// <remarks/>
        public decimal total
        {
            get
            {
                return this.totalField;
            }
            set
            {
                this.totalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalSpecified
        {
            get
            {
                return this.totalFieldSpecified;
            }
            set
            {
                this.totalFieldSpecified = value;
            }
        }
    }
}
