namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantity {
        private zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantityCustomer customerField;

        private decimal quantityField;

        /// <remarks/>
        public zfcs_notificationEPTypeLotPurchaseObjectsPurchaseObjectCustomerQuantityCustomer customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }

        /// <remarks/>
        public decimal quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }

    }
}
