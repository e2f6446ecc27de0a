namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefined {
        private purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefinedDrugPurchaseObjectCustomerInfo[] drugPurchaseObjectCustomersInfoField;

        private string priceField;


        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("drugPurchaseObjectCustomerInfo", IsNullable=false)]
        public purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoQuantityUndefinedDrugPurchaseObjectCustomerInfo[] drugPurchaseObjectCustomersInfo {
            get {
                return this.drugPurchaseObjectCustomersInfoField;
            }
            set {
                this.drugPurchaseObjectCustomersInfoField = value;
            }
        }

        /// <remarks/>
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

    }
}
