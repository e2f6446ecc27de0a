namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_bankGuaranteeInfoTypeGuaranteeEnsurePurchase {
        
        private string purchaseNumberField;
        
        private int lotNumberField;
        
        private bool lotNumberFieldSpecified;
        
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }
        
        public int lotNumber {
            get {
                return this.lotNumberField;
            }
            set {
                this.lotNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lotNumberSpecified {
            get {
                return this.lotNumberFieldSpecified;
            }
            set {
                this.lotNumberFieldSpecified = value;
            }
        }
    }
}
