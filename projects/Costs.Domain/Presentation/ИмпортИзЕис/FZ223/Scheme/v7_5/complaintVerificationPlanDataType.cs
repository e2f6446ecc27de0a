using System.Xml.Serialization;
#pragma warning disable 1591

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/complaint/1")]
    public partial class complaintVerificationPlanDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private customerInfoType placerField;
        
        private string nameField;
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        private string descriptionField;
        
        private customerMainInfoType controlAgencyField;
        
        private string modificationDescriptionField;
        
        private System.DateTime publishDateField;
        
        private bool publishDateFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private complaintVerificationPlanStatusType statusField;
        
        private customerMainInfoType[] customersField;
        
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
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
        public customerMainInfoType controlAgency {
            get {
                return this.controlAgencyField;
            }
            set {
                this.controlAgencyField = value;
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
        public complaintVerificationPlanStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("customer", IsNullable=false)]
        public customerMainInfoType[] customers {
            get {
                return this.customersField;
            }
            set {
                this.customersField = value;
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
