#pragma warning disable 1591

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class dishonestSupplierDataType {
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        private string guidField;
        
        private customerInfoType placerField;
        
        private string registrationNumberField;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private dishonestSupplierStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private string modificationDescriptionField;
        
        private string urlOOSField;
        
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

        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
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
        
        public dishonestSupplierStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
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
        
        public string urlOOS {
            get {
                return this.urlOOSField;
            }
            set {
                this.urlOOSField = value;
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
        
        public System.DateTime publicationDateTime {
            get {
                return this.publicationDateTimeField;
            }
            set {
                this.publicationDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified {
            get {
                return this.publicationDateTimeFieldSpecified;
            }
            set {
                this.publicationDateTimeFieldSpecified = value;
            }
        }
        
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        public string applicationNumber {
            get {
                return this.applicationNumberField;
            }
            set {
                this.applicationNumberField = value;
            }
        }

        public string applicationGuid {
            get {
                return this.applicationGuidField;
            }
            set {
                this.applicationGuidField = value;
            }
        }

        public string includeReasonInfo {
            get {
                return this.includeReasonInfoField;
            }
            set {
                this.includeReasonInfoField = value;
            }
        }

        public commonApplicationInfoType commonApplicationInfo {
            get {
                return this.commonApplicationInfoField;
            }
            set {
                this.commonApplicationInfoField = value;
            }
        }
        
        public dishonestSupplierApproveStatusType approveStatus {
            get {
                return this.approveStatusField;
            }
            set {
                this.approveStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approveStatusSpecified {
            get {
                return this.approveStatusFieldSpecified;
            }
            set {
                this.approveStatusFieldSpecified = value;
            }
        }
        
        public System.DateTime includeDate {
            get {
                return this.includeDateField;
            }
            set {
                this.includeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeDateSpecified {
            get {
                return this.includeDateFieldSpecified;
            }
            set {
                this.includeDateFieldSpecified = value;
            }
        }
        
        public System.DateTime excludeDate {
            get {
                return this.excludeDateField;
            }
            set {
                this.excludeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool excludeDateSpecified {
            get {
                return this.excludeDateFieldSpecified;
            }
            set {
                this.excludeDateFieldSpecified = value;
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

#pragma warning restore 1591
