namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedCheckCheckedObjectType {
        
        private zfcs_unplannedCheckCheckedObjectTypeCheckedOrder[] checkedOrderField;
        
        private string objectOtherInfoField;
        
        private string infoField;
        
        [System.Xml.Serialization.XmlElementAttribute("checkedOrder")]
        public zfcs_unplannedCheckCheckedObjectTypeCheckedOrder[] checkedOrder {
            get {
                return this.checkedOrderField;
            }
            set {
                this.checkedOrderField = value;
            }
        }
        
        public string objectOtherInfo {
            get {
                return this.objectOtherInfoField;
            }
            set {
                this.objectOtherInfoField = value;
            }
        }
        
        public string info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
    }
}
