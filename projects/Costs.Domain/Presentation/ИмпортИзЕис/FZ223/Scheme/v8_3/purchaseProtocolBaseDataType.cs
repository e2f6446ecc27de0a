namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRejectionDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRejectionKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolEvasionDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolCCDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolFKVOKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolFCDKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolFCODKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolZKDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolOSZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAAEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAAESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAOADataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAEPDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAAE94FZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ2AEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1AEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZAEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZAESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZOADataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupZKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolQSZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolQSAESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupAESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZZKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1ZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolCollationAESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1AESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1KESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZOKDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolVKDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolDataType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolBaseDataType {
        private string guidField;
        private System.DateTime createDateTimeField;
        private string urlEISField;
        private string urlVSRZField;
        private purchaseInfoType purchaseInfoField;
        private string registrationNumberField;
        private customerInfoType placerField;
        private customerInfoType customerField;
        private string additionalInfoField;
        private bool missedContestField;
        private string missedReasonField;
        private purchaseCancellationReasonType purchaseCancellationReasonField;
        private bool purchaseCancellationReasonFieldSpecified;
        private System.DateTime publicationDateTimeField;
        private bool publicationDateTimeFieldSpecified;
        private purchaseProtocolStatusType statusField;
        private bool statusFieldSpecified;
        private long versionField;
        private bool versionFieldSpecified;
        private string modificationDescriptionField;
        private documentListType attachmentsField;
        private lotAllocationReferenceType allocationReferenceField;
        private System.DateTime emPlacementDateField;
        private bool emPlacementDateFieldSpecified;
        private string emProtocolUrlField;
        private string commissionDecisionExtraField;
        private string commissionDecisionReasonField;
        private string confirmingDocsRequisitesField;
        private string commodityDeliveryPlaceField;
        public purchaseProtocolBaseDataType() {
            this.missedContestField = false;
        }
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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
        public string urlEIS {
            get {
                return this.urlEISField;
            }
            set {
                this.urlEISField = value;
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
        public purchaseInfoType purchaseInfo {
            get {
                return this.purchaseInfoField;
            }
            set {
                this.purchaseInfoField = value;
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
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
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
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool missedContest {
            get {
                return this.missedContestField;
            }
            set {
                this.missedContestField = value;
            }
        }
        public string missedReason {
            get {
                return this.missedReasonField;
            }
            set {
                this.missedReasonField = value;
            }
        }
        public purchaseCancellationReasonType purchaseCancellationReason {
            get {
                return this.purchaseCancellationReasonField;
            }
            set {
                this.purchaseCancellationReasonField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseCancellationReasonSpecified {
            get {
                return this.purchaseCancellationReasonFieldSpecified;
            }
            set {
                this.purchaseCancellationReasonFieldSpecified = value;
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
        public purchaseProtocolStatusType status {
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
        public lotAllocationReferenceType allocationReference {
            get {
                return this.allocationReferenceField;
            }
            set {
                this.allocationReferenceField = value;
            }
        }
        public System.DateTime emPlacementDate {
            get {
                return this.emPlacementDateField;
            }
            set {
                this.emPlacementDateField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emPlacementDateSpecified {
            get {
                return this.emPlacementDateFieldSpecified;
            }
            set {
                this.emPlacementDateFieldSpecified = value;
            }
        }
        public string emProtocolUrl {
            get {
                return this.emProtocolUrlField;
            }
            set {
                this.emProtocolUrlField = value;
            }
        }
        public string commissionDecisionExtra {
            get {
                return this.commissionDecisionExtraField;
            }
            set {
                this.commissionDecisionExtraField = value;
            }
        }
        public string commissionDecisionReason {
            get {
                return this.commissionDecisionReasonField;
            }
            set {
                this.commissionDecisionReasonField = value;
            }
        }
        public string confirmingDocsRequisites {
            get {
                return this.confirmingDocsRequisitesField;
            }
            set {
                this.confirmingDocsRequisitesField = value;
            }
        }
        public string commodityDeliveryPlace {
            get {
                return this.commodityDeliveryPlaceField;
            }
            set {
                this.commodityDeliveryPlaceField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class lotAllocationReferenceType {
        private protocolRequisitesType protocolRequisitesField;
        public protocolRequisitesType protocolRequisites {
            get {
                return this.protocolRequisitesField;
            }
            set {
                this.protocolRequisitesField = value;
            }
        }
    }
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(protocolRequisitesType2))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class protocolRequisitesType {
        private string guidField;
        private string registrationNumberField;
        private long versionField;
        private System.DateTime publicationDateTimeField;
        private bool publicationDateTimeFieldSpecified;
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
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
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
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class protocolRequisitesType2 : protocolRequisitesType {
        private string typeNameField;
        public string typeName {
            get {
                return this.typeNameField;
            }
            set {
                this.typeNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolEvasionDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private bool procedureDateFieldSpecified;
        
        private string procedurePlaceField;
        
        private System.DateTime protocolSignDateField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private string[] itemsField;
        
        private ItemsChoiceType6[] itemsElementNameField;
        
        private protocolSummingupRefferenceDataType protocolSummingupInfoField;
        
        private searchProtocolLotType lotField;
        
        private protocolSearchApplicationType applicationField;
        
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool procedureDateSpecified {
            get {
                return this.procedureDateFieldSpecified;
            }
            set {
                this.procedureDateFieldSpecified = value;
            }
        }
        
        public string procedurePlace {
            get {
                return this.procedurePlaceField;
            }
            set {
                this.procedurePlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
            }
        }
        
        public string commissionNumber {
            get {
                return this.commissionNumberField;
            }
            set {
                this.commissionNumberField = value;
            }
        }
        
        public string commissionName {
            get {
                return this.commissionNameField;
            }
            set {
                this.commissionNameField = value;
            }
        }
        
        public string commissionResult {
            get {
                return this.commissionResultField;
            }
            set {
                this.commissionResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("protocolFCDRegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolFCODRegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolFKVORegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolRZ1RegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolRZRegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType6[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        public protocolSummingupRefferenceDataType protocolSummingupInfo {
            get {
                return this.protocolSummingupInfoField;
            }
            set {
                this.protocolSummingupInfoField = value;
            }
        }
        
        public searchProtocolLotType lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }
        
        public protocolSearchApplicationType application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolCCDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private string procedurePlaceField;
        
        private System.DateTime protocolSignDateField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private string[] itemsField;
        
        private ItemsChoiceType5[] itemsElementNameField;
        
        private protocolSummingupRefferenceDataType protocolSummingupInfoField;
        
        private protocolCCLotApplications[] lotApplicationsListField;
        
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }
        
        public string procedurePlace {
            get {
                return this.procedurePlaceField;
            }
            set {
                this.procedurePlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
            }
        }
        
        public string commissionNumber {
            get {
                return this.commissionNumberField;
            }
            set {
                this.commissionNumberField = value;
            }
        }
        
        public string commissionName {
            get {
                return this.commissionNameField;
            }
            set {
                this.commissionNameField = value;
            }
        }
        
        public string commissionResult {
            get {
                return this.commissionResultField;
            }
            set {
                this.commissionResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("protocolFCDRegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolFCODRegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolFKVORegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolRZ1RegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("protocolRZRegistryNumber", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType5[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        public protocolSummingupRefferenceDataType protocolSummingupInfo {
            get {
                return this.protocolSummingupInfoField;
            }
            set {
                this.protocolSummingupInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public protocolCCLotApplications[] lotApplicationsList {
            get {
                return this.lotApplicationsListField;
            }
            set {
                this.lotApplicationsListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class protocolCCLotApplications {
        
        private searchProtocolLotType lotField;
        
        private protocolCCApplicationType[] applicationField;
        
        public searchProtocolLotType lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolCCApplicationType[] application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class protocolCCApplicationType {
        
        private string applicationNumberField;
        
        private bool notDishonestField;
        
        private bool notDishonestFieldSpecified;
        
        private bool providerField;
        
        private object itemField;
        
        private object[] itemsField;
        
        private string contractExecutionTermField;
        
        private string commodityAmountField;
        
        private string conditionProposalsField;
        
        private string commodityDeliveryPlaceField;
        
        public string applicationNumber {
            get {
                return this.applicationNumberField;
            }
            set {
                this.applicationNumberField = value;
            }
        }
        
        public bool notDishonest {
            get {
                return this.notDishonestField;
            }
            set {
                this.notDishonestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notDishonestSpecified {
            get {
                return this.notDishonestFieldSpecified;
            }
            set {
                this.notDishonestFieldSpecified = value;
            }
        }
        
        public bool provider {
            get {
                return this.providerField;
            }
            set {
                this.providerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nonResidentInfo", typeof(nonResidentInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("supplierInfo", typeof(supplierMainInfoType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("price", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("priceInfo", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public string contractExecutionTerm {
            get {
                return this.contractExecutionTermField;
            }
            set {
                this.contractExecutionTermField = value;
            }
        }
        
        public string commodityAmount {
            get {
                return this.commodityAmountField;
            }
            set {
                this.commodityAmountField = value;
            }
        }
        
        public string conditionProposals {
            get {
                return this.conditionProposalsField;
            }
            set {
                this.conditionProposalsField = value;
            }
        }
        
        public string commodityDeliveryPlace {
            get {
                return this.commodityDeliveryPlaceField;
            }
            set {
                this.commodityDeliveryPlaceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolFKVOKESMBODataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private string procedurePlaceField;
        
        private System.DateTime protocolSignDateField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private string protocolFCODRegistryNumberField;
        
        private string protocolFCDRegistryNumberField;
        
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }
        
        public string procedurePlace {
            get {
                return this.procedurePlaceField;
            }
            set {
                this.procedurePlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
            }
        }
        
        public string commissionNumber {
            get {
                return this.commissionNumberField;
            }
            set {
                this.commissionNumberField = value;
            }
        }
        
        public string commissionName {
            get {
                return this.commissionNameField;
            }
            set {
                this.commissionNameField = value;
            }
        }
        
        public string commissionResult {
            get {
                return this.commissionResultField;
            }
            set {
                this.commissionResultField = value;
            }
        }
        
        public string protocolFCODRegistryNumber {
            get {
                return this.protocolFCODRegistryNumberField;
            }
            set {
                this.protocolFCODRegistryNumberField = value;
            }
        }
        
        public string protocolFCDRegistryNumber {
            get {
                return this.protocolFCDRegistryNumberField;
            }
            set {
                this.protocolFCDRegistryNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolFCDKESMBODataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private string procedurePlaceField;
        
        private System.DateTime protocolSignDateField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }
        
        public string procedurePlace {
            get {
                return this.procedurePlaceField;
            }
            set {
                this.procedurePlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
            }
        }
        
        public string commissionNumber {
            get {
                return this.commissionNumberField;
            }
            set {
                this.commissionNumberField = value;
            }
        }
        
        public string commissionName {
            get {
                return this.commissionNameField;
            }
            set {
                this.commissionNameField = value;
            }
        }
        
        public string commissionResult {
            get {
                return this.commissionResultField;
            }
            set {
                this.commissionResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolFCODKESMBODataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private string procedurePlaceField;
        
        private System.DateTime protocolSignDateField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }
        
        public string procedurePlace {
            get {
                return this.procedurePlaceField;
            }
            set {
                this.procedurePlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
            }
        }
        
        public string commissionNumber {
            get {
                return this.commissionNumberField;
            }
            set {
                this.commissionNumberField = value;
            }
        }
        
        public string commissionName {
            get {
                return this.commissionNameField;
            }
            set {
                this.commissionNameField = value;
            }
        }
        
        public string commissionResult {
            get {
                return this.commissionResultField;
            }
            set {
                this.commissionResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolZPESMBODataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private string procedurePlaceField;
        
        private protocolZKLotApplications[] lotApplicationsListField;
        
        private System.DateTime protocolSignDateField;
        
        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }
        
        public string procedurePlace {
            get {
                return this.procedurePlaceField;
            }
            set {
                this.procedurePlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLotApplications", IsNullable=false)]
        public protocolZKLotApplications[] lotApplicationsList {
            get {
                return this.lotApplicationsListField;
            }
            set {
                this.lotApplicationsListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class protocolZKLotApplications {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string subjectField;
        
        private object[] itemsField;
        
        private string contractConditionsField;
        
        private protocolZKApplicationType[] applicationField;
        
        private documentRequirementType[] documentsRequirementField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
        
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("initialSum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("initialSumInfo", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public string contractConditions {
            get {
                return this.contractConditionsField;
            }
            set {
                this.contractConditionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolZKApplicationType[] application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("documentsRequirement")]
        public documentRequirementType[] documentsRequirement {
            get {
                return this.documentsRequirementField;
            }
            set {
                this.documentsRequirementField = value;
            }
        }
    }
}
