namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class dishonestSupplierDataType {
        
        private string guidField;
        
        private customerInfoType placerField;
        
        private string registrationNumberField;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private dishonestSupplierStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private string modificationDescriptionField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private System.DateTime createDateTimeField;
        
        private string applicationNumberField;
        
        private string applicationGuidField;
        
        private string includeReasonInfoField;
        
        private commonApplicationInfoType commonApplicationInfoField;
        
        private dishonestSupplierApproveStatusType approveStatusField;

        private bool approveStatusFieldSpecified;

        private System.DateTime includeDateField;

        private bool includeDateFieldSpecified;

        private System.DateTime excludeDateField;

        private bool excludeDateFieldSpecified;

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
        public dishonestSupplierStatusType status {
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
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string urlEIS {
            get {
                return this.urlEISField;
            }
            set {
                this.urlEISField = value;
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
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string applicationNumber {
            get {
                return this.applicationNumberField;
            }
            set {
                this.applicationNumberField = value;
            }
        }
        
        /// <remarks/>
        public string applicationGuid {
            get {
                return this.applicationGuidField;
            }
            set {
                this.applicationGuidField = value;
            }
        }
        
        /// <remarks/>
        public string includeReasonInfo {
            get {
                return this.includeReasonInfoField;
            }
            set {
                this.includeReasonInfoField = value;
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
        public dishonestSupplierApproveStatusType approveStatus {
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
        public System.DateTime includeDate {
            get {
                return this.includeDateField;
            }
            set {
                this.includeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeDateSpecified {
            get {
                return this.includeDateFieldSpecified;
            }
            set {
                this.includeDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime excludeDate {
            get {
                return this.excludeDateField;
            }
            set {
                this.excludeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool excludeDateSpecified {
            get {
                return this.excludeDateFieldSpecified;
            }
            set {
                this.excludeDateFieldSpecified = value;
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
