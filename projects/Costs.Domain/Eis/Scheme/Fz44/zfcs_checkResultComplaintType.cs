namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultComplaintType {
        
        private string complaintNumberField;
        
        private string regNumberField;
        
        private zfcs_checkResultComplaintTypeUnplannedCheck unplannedCheckField;
        
        private System.DateTime publishDateField;
        
        private zfcs_checkResultComplaintTypeCheckSubjects[] checkSubjectsField;
        
        private zfcs_complaintObjectType[] checkedObjectField;
        
        private zfcs_checkResultDecisionType decisionField;
        
        private zfcs_checkResultPrescriptionType prescriptionField;
        
        private zfcs_checkResultcomplaintResultType complaintResultField;
        
        private string complaintResultInfoField;
        
        private zfcs_checkResultcheckResultType checkResultField;
        
        private bool checkResultFieldSpecified;
        
        private bool isGISNRField;
        
        private bool isGISNRFieldSpecified;
        
        public string complaintNumber {
            get {
                return this.complaintNumberField;
            }
            set {
                this.complaintNumberField = value;
            }
        }
        
        public string regNumber {
            get {
                return this.regNumberField;
            }
            set {
                this.regNumberField = value;
            }
        }
        
        public zfcs_checkResultComplaintTypeUnplannedCheck unplannedCheck {
            get {
                return this.unplannedCheckField;
            }
            set {
                this.unplannedCheckField = value;
            }
        }
        
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("checkSubjects")]
        public zfcs_checkResultComplaintTypeCheckSubjects[] checkSubjects {
            get {
                return this.checkSubjectsField;
            }
            set {
                this.checkSubjectsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("checkedObject")]
        public zfcs_complaintObjectType[] checkedObject {
            get {
                return this.checkedObjectField;
            }
            set {
                this.checkedObjectField = value;
            }
        }
        
        public zfcs_checkResultDecisionType decision {
            get {
                return this.decisionField;
            }
            set {
                this.decisionField = value;
            }
        }
        
        public zfcs_checkResultPrescriptionType prescription {
            get {
                return this.prescriptionField;
            }
            set {
                this.prescriptionField = value;
            }
        }
        
        public zfcs_checkResultcomplaintResultType complaintResult {
            get {
                return this.complaintResultField;
            }
            set {
                this.complaintResultField = value;
            }
        }
        
        public string complaintResultInfo {
            get {
                return this.complaintResultInfoField;
            }
            set {
                this.complaintResultInfoField = value;
            }
        }
        
        public zfcs_checkResultcheckResultType checkResult {
            get {
                return this.checkResultField;
            }
            set {
                this.checkResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkResultSpecified {
            get {
                return this.checkResultFieldSpecified;
            }
            set {
                this.checkResultFieldSpecified = value;
            }
        }
        
        public bool isGISNR {
            get {
                return this.isGISNRField;
            }
            set {
                this.isGISNRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGISNRSpecified {
            get {
                return this.isGISNRFieldSpecified;
            }
            set {
                this.isGISNRFieldSpecified = value;
            }
        }
    }
}
