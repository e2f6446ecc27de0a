namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseContractAccountDataType {
        
        private string guidField;
        
        private string parentIdField;
        
        private System.DateTime creationDateTimeField;
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private customerInfoType placerField;
        
        private customerInfoType customerField;
        
        private System.DateTime periodField;
        
        private int contractsNumberField;
        
        private decimal contractsOverallCostField;
        
        private string contractsNumberInnovationField;
        
        private decimal contractsOverallCostInnovationField;
        
        private bool contractsOverallCostInnovationFieldSpecified;
        
        private currencyType currencyField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private int typeCodeField;
        
        private string typeDescriptionField;
        
        private purchaseContractAccountStatusType statusField;
        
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

        public string parentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }

        public System.DateTime creationDateTime {
            get {
                return this.creationDateTimeField;
            }
            set {
                this.creationDateTimeField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }

        public int contractsNumber {
            get {
                return this.contractsNumberField;
            }
            set {
                this.contractsNumberField = value;
            }
        }

        public decimal contractsOverallCost {
            get {
                return this.contractsOverallCostField;
            }
            set {
                this.contractsOverallCostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string contractsNumberInnovation {
            get {
                return this.contractsNumberInnovationField;
            }
            set {
                this.contractsNumberInnovationField = value;
            }
        }

        public decimal contractsOverallCostInnovation {
            get {
                return this.contractsOverallCostInnovationField;
            }
            set {
                this.contractsOverallCostInnovationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractsOverallCostInnovationSpecified {
            get {
                return this.contractsOverallCostInnovationFieldSpecified;
            }
            set {
                this.contractsOverallCostInnovationFieldSpecified = value;
            }
        }

        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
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

        public int typeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }

        public string typeDescription {
            get {
                return this.typeDescriptionField;
            }
            set {
                this.typeDescriptionField = value;
            }
        }

        public purchaseContractAccountStatusType status {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolZKDataType : purchaseProtocolBaseDataType {
        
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class protocolZKApplicationType {
        
        private string applicationNumberField;
        
        private System.DateTime applicationDateField;
        
        private bool notDishonestField;
        
        private bool notDishonestFieldSpecified;
        
        private bool providerField;
        
        private object itemField;
        
        private object[] itemsField;
        
        private string commodityAmountField;
        
        private string contractExecutionTermField;
        
        private acceptedType acceptedField;
        
        private bool acceptedFieldSpecified;
        
        private string rejectionReasonField;
        
        private winnerIndication3 winnerIndicationField;
        
        private bool winnerIndicationFieldSpecified;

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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class supplierMainInfoType {
        
        private string nameField;
        
        private string innField;
        
        private string kppField;
        
        private string ogrnField;
        
        private supplierType typeField;
        
        private string addressField;

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public string inn {
            get {
                return this.innField;
            }
            set {
                this.innField = value;
            }
        }

        public string kpp {
            get {
                return this.kppField;
            }
            set {
                this.kppField = value;
            }
        }

        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
            }
        }

        public supplierType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolZKDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolOSZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAAEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAOADataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAEPDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolPAAE94FZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ2AEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZ1AEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZAEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseProtocolRZOADataType))]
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
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private purchaseInfoType purchaseInfoField;
        
        private string registrationNumberField;
        
        private customerInfoType placerField;
        
        private customerInfoType customerField;
        
        private string additionalInfoField;
        
        private bool missedContestField;
        
        private string missedReasonField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private purchaseProtocolStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string modificationDescriptionField;
        
        private documentListType attachmentsField;
        
        private lotAllocationReferenceType allocationReferenceField;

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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolOSZDataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;
        
        private string procedurePlaceField;
        
        private string commissionNumberField;
        
        private string commissionNameField;
        
        private string commissionResultField;
        
        private string protocolRZRegistrationNumberField;
        
        private long protocolRZVersionField;
        
        private protocolOSZLotApplications[] lotApplicationsListField;
        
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

        public string protocolRZRegistrationNumber {
            get {
                return this.protocolRZRegistrationNumberField;
            }
            set {
                this.protocolRZRegistrationNumberField = value;
            }
        }

        public long protocolRZVersion {
            get {
                return this.protocolRZVersionField;
            }
            set {
                this.protocolRZVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLotApplications", IsNullable=false)]
        public protocolOSZLotApplications[] lotApplicationsList {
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
    public partial class protocolOSZLotApplications {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string subjectField;
        
        private string informationField;
        
        private lotApplicationsCriteriaType[] criteriaField;
        
        private protocolOSZApplicationType[] applicationField;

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

        public string information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("lotApplicationsCriteria", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public lotApplicationsCriteriaType[] criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolOSZApplicationType[] application {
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
    public partial class protocolOSZApplicationType {
        
        private string applicationNumberField;
        
        private bool notDishonestField;
        
        private bool notDishonestFieldSpecified;
        
        private bool providerField;
        
        private object itemField;
        
        private decimal applicationResultField;
        
        private bool applicationResultFieldSpecified;
        
        private int applicationRateField;
        
        private bool applicationRateFieldSpecified;
        
        private winnerIndication applicationPlaceField;
        
        private bool applicationPlaceFieldSpecified;
        
        private applicationLotCriteriaType[] criteriaField;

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

        public decimal applicationResult {
            get {
                return this.applicationResultField;
            }
            set {
                this.applicationResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationResultSpecified {
            get {
                return this.applicationResultFieldSpecified;
            }
            set {
                this.applicationResultFieldSpecified = value;
            }
        }

        public int applicationRate {
            get {
                return this.applicationRateField;
            }
            set {
                this.applicationRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationRateSpecified {
            get {
                return this.applicationRateFieldSpecified;
            }
            set {
                this.applicationRateFieldSpecified = value;
            }
        }

        public winnerIndication applicationPlace {
            get {
                return this.applicationPlaceField;
            }
            set {
                this.applicationPlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationPlaceSpecified {
            get {
                return this.applicationPlaceFieldSpecified;
            }
            set {
                this.applicationPlaceFieldSpecified = value;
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
    }
}
