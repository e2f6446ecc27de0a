namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_eventResultCancelTypeBase {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("plannedCheck", typeof(zfcs_eventResultCancelTypeBasePlannedCheck))]
        [System.Xml.Serialization.XmlElementAttribute("plannedRevision", typeof(zfcs_eventResultPlannedCheckType))]
        [System.Xml.Serialization.XmlElementAttribute("plannedSurvey", typeof(zfcs_eventResultCancelTypeBasePlannedSurvey))]
        [System.Xml.Serialization.XmlElementAttribute("unplannedCheck", typeof(zfcs_eventResultCancelTypeBaseUnplannedCheck))]
        [System.Xml.Serialization.XmlElementAttribute("unplannedCheckComplaint", typeof(zfcs_checkResultUnplannedCheckComplaintType))]
        [System.Xml.Serialization.XmlElementAttribute("unplannedRevision", typeof(zfcs_eventResultUnplannedCheckType))]
        [System.Xml.Serialization.XmlElementAttribute("unplannedSurvey", typeof(zfcs_eventResultCancelTypeBaseUnplannedSurvey))]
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
