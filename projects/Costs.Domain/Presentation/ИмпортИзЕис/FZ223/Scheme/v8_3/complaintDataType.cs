#pragma warning disable 1591
namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.CodeDom.Compiler;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/complaint/1")]
    public partial class complaintDataType {
        
        private string guidField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private string registrationNumberField;
        
        private complaintPlacerType complaintPlacerField;
        
        private string complaintContentField;
        
        private System.DateTime complaintDateField;
        
        private complaintStatusType complaintStatusField;
        
        private System.DateTime publishDateField;
        
        private bool publishDateFieldSpecified;
        
        private string modificationDescriptionField;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private customerInfoType customerField;
        
        private customerInfoType placerField;
        
        private System.DateTime createDateField;
        
        private purchaseInfo2Type complaintPurchaseInfoField;
        
        private customerMainInfoType controlAgencyField;
        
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
        public string registrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }
        
        /// <remarks/>
        public complaintPlacerType complaintPlacer {
            get {
                return this.complaintPlacerField;
            }
            set {
                this.complaintPlacerField = value;
            }
        }
        
        /// <remarks/>
        public string complaintContent {
            get {
                return this.complaintContentField;
            }
            set {
                this.complaintContentField = value;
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
        public complaintStatusType complaintStatus {
            get {
                return this.complaintStatusField;
            }
            set {
                this.complaintStatusField = value;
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
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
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
        public customerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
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
        public System.DateTime createDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public purchaseInfo2Type complaintPurchaseInfo {
            get {
                return this.complaintPurchaseInfoField;
            }
            set {
                this.complaintPurchaseInfoField = value;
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
