#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class biddingTimeInfoDataType {
        
        private string urlEISField;
        
        private customerInfoType placerField;
        
        private electronicPlaceInfoType electronicPlaceInfoField;
        
        private string emNoticeUrlField;
        
        private System.DateTime publishDateField;
        
        private long versionField;
        
        private bool versionFieldSpecified;

        private string guidField;
        
        private string parentIdField;
        
        private string purchaseGuidField;
        
        private string registrationNumberField;
        
        private string purchaseNameField;
        
        private string purchaseMethodNameField;
        
        private System.DateTime additionalPricesProvisionStartTimeField;
        
        private bool additionalPricesProvisionStartTimeFieldSpecified;

        private System.DateTime pricesProvisionStartTimeField;
        
        private bool pricesProvisionStartTimeFieldSpecified;
        
        private System.DateTime pricesProvisionEndDateField;
        
        private bool pricesProvisionEndDateFieldSpecified;
        
        private documentListType attachmentsField;
        
        public string urlEIS {
            get {
                return this.urlEISField;
            }
            set {
                this.urlEISField = value;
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
        
        public electronicPlaceInfoType electronicPlaceInfo {
            get {
                return this.electronicPlaceInfoField;
            }
            set {
                this.electronicPlaceInfoField = value;
            }
        }
        
        public string emNoticeUrl {
            get {
                return this.emNoticeUrlField;
            }
            set {
                this.emNoticeUrlField = value;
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

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string parentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public string purchaseGuid {
            get {
                return this.purchaseGuidField;
            }
            set {
                this.purchaseGuidField = value;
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
        
        public string purchaseName {
            get {
                return this.purchaseNameField;
            }
            set {
                this.purchaseNameField = value;
            }
        }
        
        public string purchaseMethodName {
            get {
                return this.purchaseMethodNameField;
            }
            set {
                this.purchaseMethodNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime additionalPricesProvisionStartTime {
            get {
                return this.additionalPricesProvisionStartTimeField;
            }
            set {
                this.additionalPricesProvisionStartTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalPricesProvisionStartTimeSpecified {
            get {
                return this.additionalPricesProvisionStartTimeFieldSpecified;
            }
            set {
                this.additionalPricesProvisionStartTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime pricesProvisionStartTime {
            get {
                return this.pricesProvisionStartTimeField;
            }
            set {
                this.pricesProvisionStartTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pricesProvisionStartTimeSpecified {
            get {
                return this.pricesProvisionStartTimeFieldSpecified;
            }
            set {
                this.pricesProvisionStartTimeFieldSpecified = value;
            }
        }
        
        public System.DateTime pricesProvisionEndDate {
            get {
                return this.pricesProvisionEndDateField;
            }
            set {
                this.pricesProvisionEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pricesProvisionEndDateSpecified {
            get {
                return this.pricesProvisionEndDateFieldSpecified;
            }
            set {
                this.pricesProvisionEndDateFieldSpecified = value;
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
