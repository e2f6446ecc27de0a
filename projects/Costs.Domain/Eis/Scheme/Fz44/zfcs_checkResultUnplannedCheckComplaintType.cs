namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultUnplannedCheckComplaintType {
        
        private string complaintNumberField;
        
        private string regNumberField;
        
        private string unplannedCheckNumberField;
        
        private string unplannedCheckRegNumberField;
        
        private System.DateTime complaintPlacementDateField;
        
        private bool complaintPlacementDateFieldSpecified;
        
        private zfcs_unplannedCheckSubjectPlanType[] checkSubjectsField;
        
        private zfcs_complaintObjectType[] checkedObjectField;
        
        private string infoField;
        
        private zfcs_checkResultDecisionType decisionField;
        
        private zfcs_checkResultUnplannedCheckComplaintTypePrescription prescriptionField;
        
        private zfcs_checkResultcomplaintResultType complaintResultField;
        
        private string complaintResultInfoField;
        
        private zfcs_checkResultcheckResultType checkResultField;
        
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
        
        public string unplannedCheckNumber {
            get {
                return this.unplannedCheckNumberField;
            }
            set {
                this.unplannedCheckNumberField = value;
            }
        }
        
        public string unplannedCheckRegNumber {
            get {
                return this.unplannedCheckRegNumberField;
            }
            set {
                this.unplannedCheckRegNumberField = value;
            }
        }
        
        public System.DateTime complaintPlacementDate {
            get {
                return this.complaintPlacementDateField;
            }
            set {
                this.complaintPlacementDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool complaintPlacementDateSpecified {
            get {
                return this.complaintPlacementDateFieldSpecified;
            }
            set {
                this.complaintPlacementDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("checkSubjects")]
        public zfcs_unplannedCheckSubjectPlanType[] checkSubjects {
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
        
        public string info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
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
        
        public zfcs_checkResultUnplannedCheckComplaintTypePrescription prescription {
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
