namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_lotOKTypePurchaseObjects {
        private zfcs_lotOKTypePurchaseObjectsPurchaseObject[] purchaseObjectField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("purchaseObject")]
        public zfcs_lotOKTypePurchaseObjectsPurchaseObject[] purchaseObject {
            get {
                return this.purchaseObjectField;
            }
            set {
                this.purchaseObjectField = value;
            }
        }

    }
}
