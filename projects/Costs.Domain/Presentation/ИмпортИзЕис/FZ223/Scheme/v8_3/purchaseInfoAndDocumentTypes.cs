namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseInfo2Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseInfoDataType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class purchaseInfoType {
        
        private string guidField;
        
        private string purchaseNoticeNumberField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private string nameField;
        
        private object[] itemsField;
        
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
        public string purchaseNoticeNumber {
            get {
                return this.purchaseNoticeNumberField;
            }
            set {
                this.purchaseNoticeNumberField = value;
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("purchaseCodeName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseMethod", typeof(purchaseMethodClassType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseMethodCode", typeof(long))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class purchaseInfoDataType : purchaseInfoType {
        
        private string lotInfoField;
        
        private System.DateTime purchaseDateField;
        
        private bool purchaseDateFieldSpecified;
        
        private System.DateTime summingupDateField;
        
        private bool summingupDateFieldSpecified;
        
        private System.DateTime cancellationDateField;
        
        private bool cancellationDateFieldSpecified;
        
        private documentRequisitesType documentRequisitesField;

        /// <remarks/>
        public string lotInfo {
            get {
                return this.lotInfoField;
            }
            set {
                this.lotInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime purchaseDate {
            get {
                return this.purchaseDateField;
            }
            set {
                this.purchaseDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseDateSpecified {
            get {
                return this.purchaseDateFieldSpecified;
            }
            set {
                this.purchaseDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime summingupDate {
            get {
                return this.summingupDateField;
            }
            set {
                this.summingupDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summingupDateSpecified {
            get {
                return this.summingupDateFieldSpecified;
            }
            set {
                this.summingupDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime cancellationDate {
            get {
                return this.cancellationDateField;
            }
            set {
                this.cancellationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancellationDateSpecified {
            get {
                return this.cancellationDateFieldSpecified;
            }
            set {
                this.cancellationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public documentRequisitesType documentRequisites {
            get {
                return this.documentRequisitesField;
            }
            set {
                this.documentRequisitesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public partial class documentRequisitesType {
        
        private string documentNumberField;
        
        private string documentNameField;
        
        private System.DateTime documentDateField;

        /// <remarks/>
        public string documentNumber {
            get {
                return this.documentNumberField;
            }
            set {
                this.documentNumberField = value;
            }
        }
        
        /// <remarks/>
        public string documentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime documentDate {
            get {
                return this.documentDateField;
            }
            set {
                this.documentDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class documentListType {
        
        private string totalDocumentsCountField;
        
        private string additionalDocumentsCountField;
        
        private documentListTypePrevDocument[] prevDocumentField;
        
        private documentType[] documentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string totalDocumentsCount {
            get {
                return this.totalDocumentsCountField;
            }
            set {
                this.totalDocumentsCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string additionalDocumentsCount {
            get {
                return this.additionalDocumentsCountField;
            }
            set {
                this.additionalDocumentsCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prevDocument")]
        public documentListTypePrevDocument[] prevDocument {
            get {
                return this.prevDocumentField;
            }
            set {
                this.prevDocumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("document")]
        public documentType[] document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class documentListTypePrevDocument {
        
        private string guidField;

        /// <remarks/>
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class documentType {
        
        private string guidField;
        
        private System.DateTime createDateTimeField;
        
        private bool createDateTimeFieldSpecified;
        
        private string fileNameField;
        
        private string descriptionField;
        
        private object itemField;
        
        private string registrationNumberField;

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
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("content", typeof(byte[]), DataType="base64Binary")]
        [System.Xml.Serialization.XmlElementAttribute("url", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(stopCommodityItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(typalOrderClauseItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(machineryListInfoItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(exclusionItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(disagreementProtocolItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(revenueCancelItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(revenueItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiPurchaseMethodItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiProtocolTypeItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOrderClauseTypeItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOrganizationItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOkved2ItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOkvedItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOkvItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOkopfItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOkoguItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOktmoItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOkfsItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOkeiItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOkpd2ItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOkdpItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nsiOkatoItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanProjectAdditionalPositionItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanProjectItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanAdditionalPositionItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchasePlanItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(explanationRequestItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRejectionKESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRejectionItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolEvasionKESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolEvasionItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolCCKESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolCCItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZPESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZKESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(protocolCancellationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(changeRequirementsItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(explanationItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseContractAccountItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolFKVOKESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolFCDKESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolFCODKESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolZPESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolZKItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolOSZItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAAEItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAAE94FZItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAEPItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAAESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAOAItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ2AEItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1AEItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZAEItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZAESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZOAItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupZKESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupZPESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupAESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolQSZPESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolQSAESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupKESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZZKESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1ZPESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolCollationAESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1AESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1KESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZOKItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolVKItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseRejectionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(protocolLotAllocationItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(volumeInnovPurchaseItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(volumeMonitoringItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(volumePurchaseItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(listInnovItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(listGWSItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseLotCancellationItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeEPItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZKItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAE94FZItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAEItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOAItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeKESMBOItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOKItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseContractItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orderClauseItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dishonestSupplierItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dishonestApplicationItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dishonestSupplierRejectItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dishonestSupplierExcludeItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dishonestSupplierIncludeItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dishonestApplicationRejectItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(subcontractorInfoItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(performanceContractItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(contractCancellationItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(contractItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(complaintWithdrawItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(complaintDecisionItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(complaintItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(complaintVerificationPlanItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(complaintVerificationResultItemType))]
    public abstract partial class itemType {
        
        private string guidField;

        /// <remarks/>
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/stopCommodity/1")]
    public partial class stopCommodityItemType : itemType {
        
        private stopCommodityData stopCommodityDataField;

        /// <remarks/>
        public stopCommodityData stopCommodityData {
            get {
                return this.stopCommodityDataField;
            }
            set {
                this.stopCommodityDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/stopCommodity/1")]
    public partial class stopCommodityData {
        
        private System.DateTime publicationDateField;
        
        private decimal annualVolumeSMBField;
        
        private stopCommodityStatus statusField;
        
        private bool statusFieldSpecified;
        
        private decimal annualVolumePercentField;
        
        private string conclusionRegNumberField;
        
        private string planRegNumberField;
        
        private customerInfo2Type customerAgencyField;
        
        private string additionalInfoField;
        
        private stopCommodityItems[] stopCommodityItemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime publicationDate {
            get {
                return this.publicationDateField;
            }
            set {
                this.publicationDateField = value;
            }
        }
        
        /// <remarks/>
        public decimal annualVolumeSMB {
            get {
                return this.annualVolumeSMBField;
            }
            set {
                this.annualVolumeSMBField = value;
            }
        }
        
        /// <remarks/>
        public stopCommodityStatus status {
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
        public decimal annualVolumePercent {
            get {
                return this.annualVolumePercentField;
            }
            set {
                this.annualVolumePercentField = value;
            }
        }
        
        /// <remarks/>
        public string conclusionRegNumber {
            get {
                return this.conclusionRegNumberField;
            }
            set {
                this.conclusionRegNumberField = value;
            }
        }
        
        /// <remarks/>
        public string planRegNumber {
            get {
                return this.planRegNumberField;
            }
            set {
                this.planRegNumberField = value;
            }
        }
        
        /// <remarks/>
        public customerInfo2Type customerAgency {
            get {
                return this.customerAgencyField;
            }
            set {
                this.customerAgencyField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("stopCommodityItems")]
        public stopCommodityItems[] stopCommodityItems {
            get {
                return this.stopCommodityItemsField;
            }
            set {
                this.stopCommodityItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/stopCommodity/1")]
    public partial class stopCommodityItems {
        
        private int ordinalNumberField;
        
        private string contractSubjectField;
        
        private decimal maximumContractPriceField;
        
        private currencyType currencyField;

        /// <remarks/>
        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
        
        /// <remarks/>
        public string contractSubject {
            get {
                return this.contractSubjectField;
            }
            set {
                this.contractSubjectField = value;
            }
        }
        
        /// <remarks/>
        public decimal maximumContractPrice {
            get {
                return this.maximumContractPriceField;
            }
            set {
                this.maximumContractPriceField = value;
            }
        }
        
        /// <remarks/>
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class currencyType : Costs.Eis.Scheme.SchemeInterfaces223.IcurrencyType {
        
        private string[] itemsField;
        
        private ItemsChoiceType1[] itemsElementNameField;
        
        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("code", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("digitalCode", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("letterCode", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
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
        public ItemsChoiceType1[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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

        public string code => Costs.Tools.Core.XsdGeneratedClassesHelper.ParseParallelArrayClass<string, ItemsChoiceType1>(Items, ItemsElementName, ItemsChoiceType1.code);

        public string digitalCode => Costs.Tools.Core.XsdGeneratedClassesHelper.ParseParallelArrayClass<string, ItemsChoiceType1>(Items, ItemsElementName, ItemsChoiceType1.digitalCode);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/typalOrderClauseList/1")]
    public partial class typalOrderClauseItemType : itemType {
        
        private typalOrderClauseDataType typalOrderClauseDataField;

        /// <remarks/>
        public typalOrderClauseDataType typalOrderClauseData {
            get {
                return this.typalOrderClauseDataField;
            }
            set {
                this.typalOrderClauseDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/typalOrderClauseList/1")]
    public partial class typalOrderClauseDataType {
        
        private System.DateTime placeDateField;
        
        private bool placeDateFieldSpecified;
        
        private customerInfoType creatorField;
        
        private string nameField;
        
        private System.DateTime approveDateField;
        
        private bool approveDateFieldSpecified;
        
        private System.DateTime useForBaseDateField;
        
        private bool useForBaseDateFieldSpecified;
        
        private string contractSignPeriodField;
        
        private string purchaseOrderField;
        
        private string additionalInfoField;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string modificationReasonField;
        
        private string smbParticipationSpecificsField;
        
        private purchaseMethodType1[] purchaseMethodField;
        
        private customerInfoType[] customerInfoField;

        /// <remarks/>
        public System.DateTime placeDate {
            get {
                return this.placeDateField;
            }
            set {
                this.placeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placeDateSpecified {
            get {
                return this.placeDateFieldSpecified;
            }
            set {
                this.placeDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public customerInfoType creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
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
        public System.DateTime approveDate {
            get {
                return this.approveDateField;
            }
            set {
                this.approveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approveDateSpecified {
            get {
                return this.approveDateFieldSpecified;
            }
            set {
                this.approveDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime useForBaseDate {
            get {
                return this.useForBaseDateField;
            }
            set {
                this.useForBaseDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useForBaseDateSpecified {
            get {
                return this.useForBaseDateFieldSpecified;
            }
            set {
                this.useForBaseDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string contractSignPeriod {
            get {
                return this.contractSignPeriodField;
            }
            set {
                this.contractSignPeriodField = value;
            }
        }
        
        /// <remarks/>
        public string purchaseOrder {
            get {
                return this.purchaseOrderField;
            }
            set {
                this.purchaseOrderField = value;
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
        public string modificationReason {
            get {
                return this.modificationReasonField;
            }
            set {
                this.modificationReasonField = value;
            }
        }
        
        /// <remarks/>
        public string smbParticipationSpecifics {
            get {
                return this.smbParticipationSpecificsField;
            }
            set {
                this.smbParticipationSpecificsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("purchaseMethod")]
        public purchaseMethodType1[] purchaseMethod {
            get {
                return this.purchaseMethodField;
            }
            set {
                this.purchaseMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("customerInfo")]
        public customerInfoType[] customerInfo {
            get {
                return this.customerInfoField;
            }
            set {
                this.customerInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="purchaseMethodType", Namespace="http://zakupki.gov.ru/223fz/typalOrderClauseList/1")]
    public partial class purchaseMethodType1 {
        
        private string purchaseMethodNameField;
        
        private bool digitalPurchaseField;
        
        private bool digitalPurchaseFieldSpecified;
        
        private int phasesNumberField;
        
        private bool phasesNumberFieldSpecified;
        
        private string conditionsOfUseField;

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
    }
}
