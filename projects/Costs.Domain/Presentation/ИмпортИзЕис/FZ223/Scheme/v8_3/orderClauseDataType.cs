namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/orderClauseList/1")]
    public partial class orderClauseDataType {
        
        private string guidField;
        
        private System.DateTime createDateTimeField;
        
        private string urlEISField;
        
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
        
        private ItemsChoiceType2[] itemsElementNameField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private orderClauseDataTypeTypalOrderInfo typalOrderInfoField;
        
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
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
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
        public orderClauseStatusType status {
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }

        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType2[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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
        public orderClauseDataTypeTypalOrderInfo typalOrderInfo {
            get {
                return this.typalOrderInfoField;
            }
            set {
                this.typalOrderInfoField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/orderClauseList/1")]
    public partial class purchaseMethodType {
        
        private long purchaseMethodCodeField;
        
        private string purchaseMethodNameField;
        
        private bool digitalPurchaseField;
        
        private bool digitalPurchaseFieldSpecified;
        
        private int phasesNumberField;
        
        private bool phasesNumberFieldSpecified;
        
        private string conditionsOfUseField;
        
        private orderClauseExtendBlockFieldType[] extendFieldsField;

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
        public string purchaseMethodName {
            get {
                return this.purchaseMethodNameField;
            }
            set {
                this.purchaseMethodNameField = value;
            }
        }
        
        /// <remarks/>
        public bool digitalPurchase {
            get {
                return this.digitalPurchaseField;
            }
            set {
                this.digitalPurchaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitalPurchaseSpecified {
            get {
                return this.digitalPurchaseFieldSpecified;
            }
            set {
                this.digitalPurchaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int phasesNumber {
            get {
                return this.phasesNumberField;
            }
            set {
                this.phasesNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phasesNumberSpecified {
            get {
                return this.phasesNumberFieldSpecified;
            }
            set {
                this.phasesNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string conditionsOfUse {
            get {
                return this.conditionsOfUseField;
            }
            set {
                this.conditionsOfUseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("orderClauseExtendField", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public orderClauseExtendBlockFieldType[] extendFields {
            get {
                return this.extendFieldsField;
            }
            set {
                this.extendFieldsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/orderClauseList/1")]
    public partial class orderClauseDataTypeTypalOrderInfo {
        
        private string registrationNumberField;
        
        private string nameField;
        
        private string creatorNameField;
        
        private System.DateTime approveDateField;
        
        private System.DateTime termApprovalField;
        
        private bool termApprovalFieldSpecified;
        
        private string termOfContractConclusionField;
        
        private string orderOfPurchaseField;
        
        private string featuresOfParticipationSMEField;
        
        private purchaseMethodType[] purchaseMethodField;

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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string creatorName {
            get {
                return this.creatorNameField;
            }
            set {
                this.creatorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime approveDate {
            get {
                return this.approveDateField;
            }
            set {
                this.approveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime termApproval {
            get {
                return this.termApprovalField;
            }
            set {
                this.termApprovalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool termApprovalSpecified {
            get {
                return this.termApprovalFieldSpecified;
            }
            set {
                this.termApprovalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string termOfContractConclusion {
            get {
                return this.termOfContractConclusionField;
            }
            set {
                this.termOfContractConclusionField = value;
            }
        }
        
        /// <remarks/>
        public string orderOfPurchase {
            get {
                return this.orderOfPurchaseField;
            }
            set {
                this.orderOfPurchaseField = value;
            }
        }
        
        /// <remarks/>
        public string featuresOfParticipationSME {
            get {
                return this.featuresOfParticipationSMEField;
            }
            set {
                this.featuresOfParticipationSMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("purchaseMethod")]
        public purchaseMethodType[] purchaseMethod {
            get {
                return this.purchaseMethodField;
            }
            set {
                this.purchaseMethodField = value;
            }
        }
    }
}
