namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedCheckSubjectPlanTypeAuthQualifiedContractors {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("organization", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("organizationNew", typeof(zfcs_organizationControlRegistersRef))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
