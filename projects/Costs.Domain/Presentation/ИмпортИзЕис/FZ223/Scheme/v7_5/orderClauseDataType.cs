namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/orderClauseList/1")]
    public partial class orderClauseDataType {
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        private string guidField;
        
        private System.DateTime createDateTimeField;
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private customerInfoType customerField;
        
        private customerInfoType placerField;
        
        private orderClauseStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string nameField;
        
        private string registrationNumberField;
        
        private string modificationDescriptionField;
        
        private object[] itemsField;

        private ItemsChoiceType1[] itemsElementNameField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private documentListType attachmentsField;
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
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
        
        public customerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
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
        
        public orderClauseStatusType status {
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
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
		[System.Xml.Serialization.XmlElementAttribute("additionalInfo", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("approveDate", typeof(System.DateTime), DataType="date")]
		[System.Xml.Serialization.XmlElementAttribute("approverName", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("contractSignProcedure", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("effectiveDate", typeof(System.DateTime), DataType="date")]
		[System.Xml.Serialization.XmlElementAttribute("extendFields", typeof(orderClauseExtendFieldValueListType))]
		[System.Xml.Serialization.XmlElementAttribute("headAgency", typeof(customerInfoType))]
		[System.Xml.Serialization.XmlElementAttribute("headAgencyLinkReason", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("headRegistrationNumber", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("purchaseMethod", typeof(purchaseMethodType))]
		[System.Xml.Serialization.XmlElementAttribute("templateStructure", typeof(orderClauseDataTypeTemplateStructure))]
		[System.Xml.Serialization.XmlElementAttribute("templateVersion", typeof(long))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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
