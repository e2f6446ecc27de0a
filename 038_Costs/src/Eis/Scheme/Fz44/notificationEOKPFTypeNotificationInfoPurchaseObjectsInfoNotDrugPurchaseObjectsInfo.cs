namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class notificationEOKPFTypeNotificationInfoPurchaseObjectsInfoNotDrugPurchaseObjectsInfo {
        private string purchaseObjectField;

        private string quantityUndefinedField;

        /// <remarks/>
        public string purchaseObject {
            get {
                return this.purchaseObjectField;
            }
            set {
                this.purchaseObjectField = value;
            }
        }

        /// <remarks/>
        public string quantityUndefined {
            get {
                return this.quantityUndefinedField;
            }
            set {
                this.quantityUndefinedField = value;
            }
        }

    }
}
