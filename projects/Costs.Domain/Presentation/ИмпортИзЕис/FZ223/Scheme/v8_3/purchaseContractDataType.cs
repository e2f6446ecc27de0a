namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseContractDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private string urlEISField;
        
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
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime contractCreateDate {
            get {
                return this.contractCreateDateField;
            }
            set {
                this.contractCreateDateField = value;
            }
        }
        
        /// <remarks/>
        public lotLinkType lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }

        /// <remarks/>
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
        
        /// <remarks/>
        public string fulfillmentDate {
            get {
                return this.fulfillmentDateField;
            }
            set {
                this.fulfillmentDateField = value;
            }
        }
        
        /// <remarks/>
        public purchaseInfoType purchaseInfo {
            get {
                return this.purchaseInfoField;
            }
            set {
                this.purchaseInfoField = value;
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
        public customerMainInfoType customerInfo {
            get {
                return this.customerInfoField;
            }
            set {
                this.customerInfoField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public deliveryPlaceType deliveryPlace {
            get {
                return this.deliveryPlaceField;
            }
            set {
                this.deliveryPlaceField = value;
            }
        }
        
        /// <remarks/>
        public deliveryPlaceIndicationType deliveryPlaceIndication {
            get {
                return this.deliveryPlaceIndicationField;
            }
            set {
                this.deliveryPlaceIndicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryPlaceIndicationSpecified {
            get {
                return this.deliveryPlaceIndicationFieldSpecified;
            }
            set {
                this.deliveryPlaceIndicationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("contractItem", IsNullable=false)]
        public contractItemType2[] contractItems {
            get {
                return this.contractItemsField;
            }
            set {
                this.contractItemsField = value;
            }
        }
        
        /// <remarks/>
        public purchaseContractTypeInfoType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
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
        public purchaseContractStatusType status {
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
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="contractItemType", Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class contractItemType2 {
        
        private object itemField;
        
        private object item1Field;
        
        private okeiProductType okeiField;
        
        private decimal qtyField;
        
        private deliveryPlaceType deliveryPlaceField;
        
        private string additionalInfoField;
        
        private int ordinalNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("okdp", typeof(okdpProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okpd2", typeof(okpd2ProductType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("okved", typeof(okvedProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okved2", typeof(okved2ProductType))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        /// <remarks/>
        public okeiProductType okei {
            get {
                return this.okeiField;
            }
            set {
                this.okeiField = value;
            }
        }
        
        /// <remarks/>
        public decimal qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        /// <remarks/>
        public deliveryPlaceType deliveryPlace {
            get {
                return this.deliveryPlaceField;
            }
            set {
                this.deliveryPlaceField = value;
            }
        }
        
        /// <remarks/>
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
        
        /// <remarks/>
        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
    }
}
