#pragma warning disable 1591

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseContractDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private System.DateTime createDateTimeField;
        
        private System.DateTime contractCreateDateField;
        
        private lotLinkType lotField;
        
        private object[] itemsField;
        
        private string fulfillmentDateField;
        
        private purchaseInfoType purchaseInfoField;
        
        private customerInfoType placerField;
        
        private customerMainInfoType customerInfoField;
        
        private object itemField;
        
        private deliveryPlaceType deliveryPlaceField;

        private deliveryPlaceIndicationType deliveryPlaceIndicationField;
        
        private bool deliveryPlaceIndicationFieldSpecified;

        private contractItemType2[] contractItemsField;
        
        private purchaseContractTypeInfoType typeField;
        
        private string nameField;
        
        private string additionalInfoField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private purchaseContractStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string modificationDescriptionField;
        
        private documentListType attachmentsField;

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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
        
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime contractCreateDate {
            get {
                return this.contractCreateDateField;
            }
            set {
                this.contractCreateDateField = value;
            }
        }
        
        public lotLinkType lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("sum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("sumInfo", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public string fulfillmentDate {
            get {
                return this.fulfillmentDateField;
            }
            set {
                this.fulfillmentDateField = value;
            }
        }
        
        public purchaseInfoType purchaseInfo {
            get {
                return this.purchaseInfoField;
            }
            set {
                this.purchaseInfoField = value;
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
        
        public customerMainInfoType customerInfo {
            get {
                return this.customerInfoField;
            }
            set {
                this.customerInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nonResidentInfo", typeof(nonResidentInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("supplier", typeof(supplierInfoType1))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public deliveryPlaceType deliveryPlace {
            get {
                return this.deliveryPlaceField;
            }
            set {
                this.deliveryPlaceField = value;
            }
        }
        
        public deliveryPlaceIndicationType deliveryPlaceIndication {
            get {
                return this.deliveryPlaceIndicationField;
            }
            set {
                this.deliveryPlaceIndicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryPlaceIndicationSpecified {
            get {
                return this.deliveryPlaceIndicationFieldSpecified;
            }
            set {
                this.deliveryPlaceIndicationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("contractItem", IsNullable=false)]
        public contractItemType2[] contractItems {
            get {
                return this.contractItemsField;
            }
            set {
                this.contractItemsField = value;
            }
        }
        
        public purchaseContractTypeInfoType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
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
        
        public purchaseContractStatusType status {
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
        
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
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
