namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_bankGuaranteeInfoTypeGuaranteeEnsure {
        
        private string regNumField;
        
        private zfcs_bankGuaranteeInfoTypeGuaranteeEnsurePurchase purchaseField;
        
        private bool mLotsField;
        
        private bool mLotsFieldSpecified;
        
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }
        
        public zfcs_bankGuaranteeInfoTypeGuaranteeEnsurePurchase purchase {
            get {
                return this.purchaseField;
            }
            set {
                this.purchaseField = value;
            }
        }
        
        public bool mLots {
            get {
                return this.mLotsField;
            }
            set {
                this.mLotsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mLotsSpecified {
            get {
                return this.mLotsFieldSpecified;
            }
            set {
                this.mLotsFieldSpecified = value;
            }
        }
    }
}
