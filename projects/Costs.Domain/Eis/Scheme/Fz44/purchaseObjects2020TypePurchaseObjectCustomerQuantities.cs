namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class purchaseObjects2020TypePurchaseObjectCustomerQuantities {
        private purchaseObjects2020TypePurchaseObjectCustomerQuantitiesCustomerQuantity[] customerQuantityField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("customerQuantity")]
        public purchaseObjects2020TypePurchaseObjectCustomerQuantitiesCustomerQuantity[] customerQuantity {
            get {
                return this.customerQuantityField;
            }
            set {
                this.customerQuantityField = value;
            }
        }

    }
}
