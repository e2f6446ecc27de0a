using System.Xml.Serialization;
#pragma warning disable 1591

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    
    
    /// <remarks/>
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
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private documentListType attachmentsField;
        
        /// <remarks/>
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        /// <remarks/>
        public string registrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDateSpecified {
            get {
                return this.publishDateFieldSpecified;
            }
            set {
                this.publishDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public complaintDecisionStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime complaintDate {
            get {
                return this.complaintDateField;
            }
            set {
                this.complaintDateField = value;
            }
        }
        
        /// <remarks/>
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        /// <remarks/>
        public complaintDecisionSolutionType complaintDecisionSolution {
            get {
                return this.complaintDecisionSolutionField;
            }
            set {
                this.complaintDecisionSolutionField = value;
            }
        }
        
        /// <remarks/>
        public complaintDecisionViolationType complaintDecisionViolation {
            get {
                return this.complaintDecisionViolationField;
            }
            set {
                this.complaintDecisionViolationField = value;
            }
        }
        
        /// <remarks/>
        public prescriptionType prescription {
            get {
                return this.prescriptionField;
            }
            set {
                this.prescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string urlOOS {
            get {
                return this.urlOOSField;
            }
            set {
                this.urlOOSField = value;
            }
        }
        
        /// <remarks/>
        public string urlVSRZ {
            get {
                return this.urlVSRZField;
            }
            set {
                this.urlVSRZField = value;
            }
        }
        
        /// <remarks/>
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
#pragma warning restore 1591
