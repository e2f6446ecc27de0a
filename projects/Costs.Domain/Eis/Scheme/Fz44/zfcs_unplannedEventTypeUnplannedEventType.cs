namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedEventTypeUnplannedEventType {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("unplannedCheck", typeof(zfcs_unplannedEventTypeUnplannedEventTypeUnplannedCheck))]
        [System.Xml.Serialization.XmlElementAttribute("unplannedRevision", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("unplannedSurvey", typeof(zfcs_unplannedEventTypeUnplannedEventTypeUnplannedSurvey))]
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
