namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_eventResultCancelTypeBaseUnplannedSurvey : zfcs_eventResultUnplannedCheckType {
        
        private zfcs_checkResultDecisionType conclusionField;
        
        private zfcs_eventResultPrescriptionType[] conclusionPrescriptionField;
        
        public zfcs_checkResultDecisionType conclusion {
            get {
                return this.conclusionField;
            }
            set {
                this.conclusionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("conclusionPrescription")]
        public zfcs_eventResultPrescriptionType[] conclusionPrescription {
            get {
                return this.conclusionPrescriptionField;
            }
            set {
                this.conclusionPrescriptionField = value;
            }
        }
    }
}
