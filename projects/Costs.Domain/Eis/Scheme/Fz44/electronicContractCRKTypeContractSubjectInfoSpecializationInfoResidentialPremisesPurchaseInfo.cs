namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractSubjectInfoSpecializationInfoResidentialPremisesPurchaseInfo {
        
        private bool isResidentialPremisesPurchaseField;
        
        private bool isDDUField;
        
        public electronicContractCRKTypeContractSubjectInfoSpecializationInfoResidentialPremisesPurchaseInfo() {
            this.isResidentialPremisesPurchaseField = true;
        }
        
        public bool isResidentialPremisesPurchase {
            get {
                return this.isResidentialPremisesPurchaseField;
            }
            set {
                this.isResidentialPremisesPurchaseField = value;
            }
        }
        
        public bool isDDU {
            get {
                return this.isDDUField;
            }
            set {
                this.isDDUField = value;
            }
        }
    }
}
