namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class dishonestSupplierRejectDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private string includeReasonInfoField;
        
        private string applicationNumberField;
        
        private commonApplicationInfoType commonApplicationInfoField;
        
        private string rejectReasonField;
        
        private System.DateTime createDateTimeField;
        
        private bool createDateTimeFieldSpecified;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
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
        public string includeReasonInfo {
            get {
                return this.includeReasonInfoField;
            }
            set {
                this.includeReasonInfoField = value;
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
        public commonApplicationInfoType commonApplicationInfo {
            get {
                return this.commonApplicationInfoField;
            }
            set {
                this.commonApplicationInfoField = value;
            }
        }
        
        /// <remarks/>
        public string rejectReason {
            get {
                return this.rejectReasonField;
            }
            set {
                this.rejectReasonField = value;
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
