namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractSubjectInfoSpecializationInfoConstructionWorksInfo {
        
        private bool isConstructionWorksField;
        
        private electronicContractCRKTypeContractSubjectInfoSpecializationInfoConstructionWorksInfoConstructionWorkGroup constructionWorkGroupField;
        
        public electronicContractCRKTypeContractSubjectInfoSpecializationInfoConstructionWorksInfo() {
            this.isConstructionWorksField = true;
        }
        
        public bool isConstructionWorks {
            get {
                return this.isConstructionWorksField;
            }
            set {
                this.isConstructionWorksField = value;
            }
        }
        
        public electronicContractCRKTypeContractSubjectInfoSpecializationInfoConstructionWorksInfoConstructionWorkGroup constructionWorkGroup {
            get {
                return this.constructionWorkGroupField;
            }
            set {
                this.constructionWorkGroupField = value;
            }
        }
    }
}
