#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolZKDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolOSZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAAEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAAESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAOADataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAEPDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAAE94FZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ2AE94FZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1AE94FZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZAEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZOADataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZOKDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolVKDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolFCODZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolAdditionalCollationKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolFCDZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolZRPZZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolZRPZZKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRejectionDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolZRPZAESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolZRPZKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolEvasionDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolCCDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolFKVOKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolFCDKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolFCODKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupZKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupAESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolSummingupKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZZKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ2ZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1ZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolCollationAESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ2AESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1AESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ2KESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1KESMBODataType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolBaseDataType {
        
        private string guidField;
        
        private System.DateTime createDateTimeField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private string urlETPField;
        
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
        
        private byte[] signatureAuthorizedBodyField;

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
        
        public string urlKisRmis {
            get {
                return this.urlKisRmisField;
            }
            set {
                this.urlKisRmisField = value;
            }
        }
        
        public string urlETP {
            get {
                return this.urlETPField;
            }
            set {
                this.urlETPField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] signatureAuthorizedBody {
            get {
                return this.signatureAuthorizedBodyField;
            }
            set {
                this.signatureAuthorizedBodyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseInfo2Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseInfoDataType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class purchaseInfoType {
        
        private string guidField;
        
        private string purchaseNoticeNumberField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private string nameField;
        
        private object[] itemsField;
        
        private bool emergencyField;
        
        private bool emergencyFieldSpecified;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string purchaseNoticeNumber {
            get {
                return this.purchaseNoticeNumberField;
            }
            set {
                this.purchaseNoticeNumberField = value;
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
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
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
        
        public bool emergency {
            get {
                return this.emergencyField;
            }
            set {
                this.emergencyField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class purchaseInfo2Type : purchaseInfoType {
        
        private purchaseInfo2TypeLotData lotDataField;

        public purchaseInfo2TypeLotData lotData {
            get {
                return this.lotDataField;
            }
            set {
                this.lotDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class purchaseInfo2TypeLotData {
        
        private string guidField;
        
        private object itemField;
        
        private string lotNameField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ordinalNumber", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("ordinalNumberText", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public string lotName {
            get {
                return this.lotNameField;
            }
            set {
                this.lotNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public class purchaseInfoDataType : purchaseInfoType {
        
        private string lotInfoField;
        
        private System.DateTime purchaseDateField;
        
        private bool purchaseDateFieldSpecified;
        
        private System.DateTime summingupDateField;
        
        private bool summingupDateFieldSpecified;
        
        private System.DateTime cancellationDateField;
        
        private bool cancellationDateFieldSpecified;
        
        private documentRequisitesType documentRequisitesField;
        
        public string lotInfo {
            get {
                return this.lotInfoField;
            }
            set {
                this.lotInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime purchaseDate {
            get {
                return this.purchaseDateField;
            }
            set {
                this.purchaseDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseDateSpecified {
            get {
                return this.purchaseDateFieldSpecified;
            }
            set {
                this.purchaseDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime summingupDate {
            get {
                return this.summingupDateField;
            }
            set {
                this.summingupDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summingupDateSpecified {
            get {
                return this.summingupDateFieldSpecified;
            }
            set {
                this.summingupDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime cancellationDate {
            get {
                return this.cancellationDateField;
            }
            set {
                this.cancellationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancellationDateSpecified {
            get {
                return this.cancellationDateFieldSpecified;
            }
            set {
                this.cancellationDateFieldSpecified = value;
            }
        }
        
        public documentRequisitesType documentRequisites {
            get {
                return this.documentRequisitesField;
            }
            set {
                this.documentRequisitesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/dishonestSupplier/1")]
    public class documentRequisitesType {
        
        private string documentNumberField;
        
        private string documentNameField;
        
        private System.DateTime documentDateField;
        
        public string documentNumber {
            get {
                return this.documentNumberField;
            }
            set {
                this.documentNumberField = value;
            }
        }
        
        public string documentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class lotAllocationReferenceType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(protocolRequisitesType2))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class protocolRequisitesType {
        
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
    public class protocolRequisitesType2 : protocolRequisitesType {
        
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
    public class purchaseProtocolZPESMBODataType : purchaseProtocolBaseDataType {
        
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
    public class protocolZKLotApplications {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string subjectField;
        
        private object[] itemsField;
        
        private ItemsChoiceType11[] itemsElementNameField;
        
        private string contractConditionsField;
        
        private protocolZKApplicationType[] applicationField;
        
        private documentRequirementType[] documentsRequirementField;
        
        private string assessmentOrderField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("commodityPrice", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("initialSum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("initialSumInfo", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("maxContractPrice", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("priceFormula", typeof(string))]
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
        public ItemsChoiceType11[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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
        
        public string assessmentOrder {
            get {
                return this.assessmentOrderField;
            }
            set {
                this.assessmentOrderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolZKApplicationType {
        
        private string applicationNumberField;
        
        private System.DateTime applicationDateField;
        
        private bool notDishonestField;
        
        private bool notDishonestFieldSpecified;
        
        private bool providerField;
        
        private bool providerFieldSpecified;
        
        private object itemField;
        
        private object[] itemsField;
        
        private string commodityAmountField;
        
        private string contractExecutionTermField;
        
        private string conditionProposalsField;
        
        private acceptedType acceptedField;
        
        private bool acceptedFieldSpecified;
        
        private rejectionReasonCodeType rejectionReasonCodeField;
        
        private bool rejectionReasonCodeFieldSpecified;
        
        private string rejectionReasonField;
        
        private winnerIndication3 winnerIndicationField;
        
        private bool winnerIndicationFieldSpecified;
        
        private object[] items1Field;
        
        private appliedDocumentType[] appliedDocumentsListField;
        
        private applicationLotCriteriaType[] criteriaField;
        
        private string commissionDecisionPlaceField;
        
        public string applicationNumber {
            get {
                return this.applicationNumberField;
            }
            set {
                this.applicationNumberField = value;
            }
        }
        
        public System.DateTime applicationDate {
            get {
                return this.applicationDateField;
            }
            set {
                this.applicationDateField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool providerSpecified {
            get {
                return this.providerFieldSpecified;
            }
            set {
                this.providerFieldSpecified = value;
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
        
        public string commodityAmount {
            get {
                return this.commodityAmountField;
            }
            set {
                this.commodityAmountField = value;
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
        
        public string conditionProposals {
            get {
                return this.conditionProposalsField;
            }
            set {
                this.conditionProposalsField = value;
            }
        }
        
        public acceptedType accepted {
            get {
                return this.acceptedField;
            }
            set {
                this.acceptedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptedSpecified {
            get {
                return this.acceptedFieldSpecified;
            }
            set {
                this.acceptedFieldSpecified = value;
            }
        }
        
        public rejectionReasonCodeType rejectionReasonCode {
            get {
                return this.rejectionReasonCodeField;
            }
            set {
                this.rejectionReasonCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectionReasonCodeSpecified {
            get {
                return this.rejectionReasonCodeFieldSpecified;
            }
            set {
                this.rejectionReasonCodeFieldSpecified = value;
            }
        }
        
        public string rejectionReason {
            get {
                return this.rejectionReasonField;
            }
            set {
                this.rejectionReasonField = value;
            }
        }
        
        public winnerIndication3 winnerIndication {
            get {
                return this.winnerIndicationField;
            }
            set {
                this.winnerIndicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool winnerIndicationSpecified {
            get {
                return this.winnerIndicationFieldSpecified;
            }
            set {
                this.winnerIndicationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("applicationPlace", typeof(winnerIndication))]
        [System.Xml.Serialization.XmlElementAttribute("applicationRate", typeof(string), DataType="nonNegativeInteger")]
        [System.Xml.Serialization.XmlElementAttribute("assessmentResult", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("contractSigned", typeof(bool))]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("appliedDocuments", IsNullable=false)]
        public appliedDocumentType[] appliedDocumentsList {
            get {
                return this.appliedDocumentsListField;
            }
            set {
                this.appliedDocumentsListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("applicationLotCriteria", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public applicationLotCriteriaType[] criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string commissionDecisionPlace {
            get {
                return this.commissionDecisionPlaceField;
            }
            set {
                this.commissionDecisionPlaceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolZKDataType : purchaseProtocolBaseDataType {
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private System.DateTime procedureDateField;
        
        private bool procedureDateFieldSpecified;
        
        private string procedurePlaceField;
        
        private protocolZKLotApplications[] lotApplicationsListField;
        
        private System.DateTime protocolSignDateField;
        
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
}

#pragma warning restore 1591
