namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_lotZKTypePurchaseObjects {
        private zfcs_lotZKTypePurchaseObjectsPurchaseObject[] purchaseObjectField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("purchaseObject")]
        public zfcs_lotZKTypePurchaseObjectsPurchaseObject[] purchaseObject {
            get {
                return this.purchaseObjectField;
            }
            set {
                this.purchaseObjectField = value;
            }
        }

    }
}
