/*
 * Pairs one customer reference with a decimal quantity. quantity has no Specified flag, so it is
 * always written, as 0 when unset, while a null customer omits that element. The customer may be
 * any registered organizationRef subclass, which is told apart on read by xsi:type.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfoDrugQuantityCustomerInfo
    {

        private organizationRef customerField;

        private decimal quantityField;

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
        public decimal quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }
    }
}
