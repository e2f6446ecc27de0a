/*
 * Pairs a customer reference with drugPurchaseObjectIsPurchased for the quantity-undefined case.
 * The bool has no Specified flag, so it is always written, and an unset instance reports false.
 * The customer may be a plain organizationRef or one of its registered subclasses, chosen on read
 * by xsi:type.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoQuantityUndefinedDrugPurchaseObjectCustomerInfo
    {

        private organizationRef customerField;

        private bool drugPurchaseObjectIsPurchasedField;

        /// <remarks/>
        public organizationRef customer
        {
            get
            {
                return this.customerField;
            }
            set
            {
                this.customerField = value;
            }
        }

        /// <remarks/>
        public bool drugPurchaseObjectIsPurchased
        {
            get
            {
                return this.drugPurchaseObjectIsPurchasedField;
            }
            set
            {
                this.drugPurchaseObjectIsPurchasedField = value;
            }
        }
    }
}
