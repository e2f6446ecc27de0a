namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractSubjectInfoSpecializationInfoDrugPurchaseInfo {
        
        private bool isDrugPurchaseField;
        
        public electronicContractCRKTypeContractSubjectInfoSpecializationInfoDrugPurchaseInfo() {
            this.isDrugPurchaseField = true;
        }
        
        public bool isDrugPurchase {
            get {
                return this.isDrugPurchaseField;
            }
            set {
                this.isDrugPurchaseField = value;
            }
        }
    }
}
