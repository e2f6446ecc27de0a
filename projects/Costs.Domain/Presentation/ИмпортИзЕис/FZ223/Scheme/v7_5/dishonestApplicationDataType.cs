namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class dishonestApplicationDataType {
        
        private string guidField;
        
        private customerInfoType placerField;
        
        private agencyInfoType customerField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private string registrationNumberField;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string modificationDescriptionField;
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private dishonestApplicationStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private System.DateTime createDateTimeField;
        
        private bool createDateTimeFieldSpecified;
        
        private commonApplicationInfoType commonApplicationInfoField;
        
        private dishonestApplicationApproveStatusType approveStatusField;
        
        private bool approveStatusFieldSpecified;
        
        private System.DateTime reviewDateField;
        
        private bool reviewDateFieldSpecified;
        
        private System.DateTime approveDateField;
        
        private bool approveDateFieldSpecified;
        
        private System.DateTime rejectionDateField;
        
        private bool rejectionDateFieldSpecified;
        
        private string rejectionReasonField;
        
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
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        /// <remarks/>
        public agencyInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime publicationDateTime {
            get {
                return this.publicationDateTimeField;
            }
            set {
                this.publicationDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified {
            get {
                return this.publicationDateTimeFieldSpecified;
            }
            set {
                this.publicationDateTimeFieldSpecified = value;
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
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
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
        public dishonestApplicationStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createDateTimeSpecified {
            get {
                return this.createDateTimeFieldSpecified;
            }
            set {
                this.createDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public commonApplicationInfoType commonApplicationInfo {
            get {
                return this.commonApplicationInfoField;
            }
            set {
                this.commonApplicationInfoField = value;
            }
        }
        
        /// <remarks/>
        public dishonestApplicationApproveStatusType approveStatus {
            get {
                return this.approveStatusField;
            }
            set {
                this.approveStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approveStatusSpecified {
            get {
                return this.approveStatusFieldSpecified;
            }
            set {
                this.approveStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime reviewDate {
            get {
                return this.reviewDateField;
            }
            set {
                this.reviewDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reviewDateSpecified {
            get {
                return this.reviewDateFieldSpecified;
            }
            set {
                this.reviewDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime approveDate {
            get {
                return this.approveDateField;
            }
            set {
                this.approveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approveDateSpecified {
            get {
                return this.approveDateFieldSpecified;
            }
            set {
                this.approveDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime rejectionDate {
            get {
                return this.rejectionDateField;
            }
            set {
                this.rejectionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectionDateSpecified {
            get {
                return this.rejectionDateFieldSpecified;
            }
            set {
                this.rejectionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string rejectionReason {
            get {
                return this.rejectionReasonField;
            }
            set {
                this.rejectionReasonField = value;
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
