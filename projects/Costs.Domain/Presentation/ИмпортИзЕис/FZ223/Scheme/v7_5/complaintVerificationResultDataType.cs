using System.Xml.Serialization;
#pragma warning disable 1591

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/complaint/1")]
    public partial class complaintVerificationResultDataType {
        
        private string guidField;
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private customerInfoType placerField;
        
        private customerMainInfoType controlAgencyField;
        
        private string planNumberField;
        
        private string planNameField;
        
        private string descriptionField;
        
        private string modificationDescriptionField;
        
        private System.DateTime publishDateField;
        
        private bool publishDateFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private complaintVerificationResultStatusType statusField;
        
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
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        /// <remarks/>
        public customerMainInfoType controlAgency {
            get {
                return this.controlAgencyField;
            }
            set {
                this.controlAgencyField = value;
            }
        }
        
        /// <remarks/>
        public string planNumber {
            get {
                return this.planNumberField;
            }
            set {
                this.planNumberField = value;
            }
        }
        
        /// <remarks/>
        public string planName {
            get {
                return this.planNameField;
            }
            set {
                this.planNameField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
        public complaintVerificationResultStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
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
