namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_eventResultCancelTypeBasePlannedCheck : zfcs_eventResultPlannedCheckType {
        
        private zfcs_inspectionTypeType inspectionTypeField;
        
        public zfcs_inspectionTypeType inspectionType {
            get {
                return this.inspectionTypeField;
            }
            set {
                this.inspectionTypeField = value;
            }
        }
    }
}
