namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/complaint/1")]
    public partial class complaintDecisionDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private System.DateTime publishDateField;

        private bool publishDateFieldSpecified;
        
        private long versionField;

        private bool versionFieldSpecified;
        
        private complaintDecisionStatusType statusField;
        
        private System.DateTime complaintDateField;
        
        private string modificationDescriptionField;
        
        private customerInfoType placerField;
        
        private complaintDecisionSolutionType complaintDecisionSolutionField;
        
        private complaintDecisionViolationType complaintDecisionViolationField;
        
        private prescriptionType prescriptionField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private documentListType attachmentsField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string registrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDateSpecified {
            get {
                return this.publishDateFieldSpecified;
            }
            set {
                this.publishDateFieldSpecified = value;
            }
        }
        
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }
        
        public complaintDecisionStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public System.DateTime complaintDate {
            get {
                return this.complaintDateField;
            }
            set {
                this.complaintDateField = value;
            }
        }
        
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        public complaintDecisionSolutionType complaintDecisionSolution {
            get {
                return this.complaintDecisionSolutionField;
            }
            set {
                this.complaintDecisionSolutionField = value;
            }
        }
        
        public complaintDecisionViolationType complaintDecisionViolation {
            get {
                return this.complaintDecisionViolationField;
            }
            set {
                this.complaintDecisionViolationField = value;
            }
        }
        
        public prescriptionType prescription {
            get {
                return this.prescriptionField;
            }
            set {
                this.prescriptionField = value;
            }
        }
        
        public string urlEIS {
            get {
                return this.urlEISField;
            }
            set {
                this.urlEISField = value;
            }
        }
        
        public string urlVSRZ {
            get {
                return this.urlVSRZField;
            }
            set {
                this.urlVSRZField = value;
            }
        }
        
        public string urlKisRmis {
            get {
                return this.urlKisRmisField;
            }
            set {
                this.urlKisRmisField = value;
            }
        }
        
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
    }
}
