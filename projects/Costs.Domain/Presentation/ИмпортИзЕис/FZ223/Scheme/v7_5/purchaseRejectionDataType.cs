namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseRejectionDataType {
        
        private string guidField;
        
        private System.DateTime createDateTimeField;
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private string cancelNoticeRegistrationNumberField;
        
        private string nameField;
        
        private long purchaseMethodCodeField;
        
        private bool purchaseMethodCodeFieldSpecified;
        
        private string purchaseCodeNameField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private System.DateTime rejectionDateField;
        
        private string causeForRejectionField;
        
        private customerInfoType placerField;
        
        private documentListType attachmentsField;
        
        private bool emergencyField;
        
        private bool emergencyFieldSpecified;
        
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
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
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
        public string cancelNoticeRegistrationNumber {
            get {
                return this.cancelNoticeRegistrationNumberField;
            }
            set {
                this.cancelNoticeRegistrationNumberField = value;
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
        public long purchaseMethodCode {
            get {
                return this.purchaseMethodCodeField;
            }
            set {
                this.purchaseMethodCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseMethodCodeSpecified {
            get {
                return this.purchaseMethodCodeFieldSpecified;
            }
            set {
                this.purchaseMethodCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string purchaseCodeName {
            get {
                return this.purchaseCodeNameField;
            }
            set {
                this.purchaseCodeNameField = value;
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
        public System.DateTime rejectionDate {
            get {
                return this.rejectionDateField;
            }
            set {
                this.rejectionDateField = value;
            }
        }
        
        /// <remarks/>
        public string causeForRejection {
            get {
                return this.causeForRejectionField;
            }
            set {
                this.causeForRejectionField = value;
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
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <remarks/>
        public bool emergency {
            get {
                return this.emergencyField;
            }
            set {
                this.emergencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emergencySpecified {
            get {
                return this.emergencyFieldSpecified;
            }
            set {
                this.emergencyFieldSpecified = value;
            }
        }
    }
}
