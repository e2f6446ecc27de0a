namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class purchaseObjectsTypePurchaseObjectCustomerQuantity {
        private purchaseObjectsTypePurchaseObjectCustomerQuantityCustomer customerField;

        private object ItemField;

        /// <remarks/>
        public purchaseObjectsTypePurchaseObjectCustomerQuantityCustomer customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("quantity", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("quantityUndefined", typeof(bool))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

    }
}
