namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    public partial class purchaseRightsType {
        
        private bool purchaseCreateField;
        
        private bool purchaseCreateFieldSpecified;
        
        private bool purchaseModificationField;
        
        private bool purchaseModificationFieldSpecified;
        
        private bool purchaseViewField;
        
        private bool purchaseViewFieldSpecified;
        
        private string[] hideModificationPurchasesField;
        
        private string[] hideViewPurchasesField;
        
        public bool purchaseCreate {
            get {
                return this.purchaseCreateField;
            }
            set {
                this.purchaseCreateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseCreateSpecified {
            get {
                return this.purchaseCreateFieldSpecified;
            }
            set {
                this.purchaseCreateFieldSpecified = value;
            }
        }
        
        public bool purchaseModification {
            get {
                return this.purchaseModificationField;
            }
            set {
                this.purchaseModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseModificationSpecified {
            get {
                return this.purchaseModificationFieldSpecified;
            }
            set {
                this.purchaseModificationFieldSpecified = value;
            }
        }
        
        public bool purchaseView {
            get {
                return this.purchaseViewField;
            }
            set {
                this.purchaseViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseViewSpecified {
            get {
                return this.purchaseViewFieldSpecified;
            }
            set {
                this.purchaseViewFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("registrationNumber", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public string[] hideModificationPurchases {
            get {
                return this.hideModificationPurchasesField;
            }
            set {
                this.hideModificationPurchasesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("registrationNumber", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public string[] hideViewPurchases {
            get {
                return this.hideViewPurchasesField;
            }
            set {
                this.hideViewPurchasesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    public partial class contractRightsType {
        
        private bool contractCreateField;
        
        private bool contractCreateFieldSpecified;
        
        private bool contractModificationField;
        
        private bool contractModificationFieldSpecified;
        
        private bool contractViewField;

        private bool contractViewFieldSpecified;
        
        private string[] hideModificationContractsField;
        
        private string[] hideViewContractsField;
        
        public bool contractCreate {
            get {
                return this.contractCreateField;
            }
            set {
                this.contractCreateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractCreateSpecified {
            get {
                return this.contractCreateFieldSpecified;
            }
            set {
                this.contractCreateFieldSpecified = value;
            }
        }
        
        public bool contractModification {
            get {
                return this.contractModificationField;
            }
            set {
                this.contractModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractModificationSpecified {
            get {
                return this.contractModificationFieldSpecified;
            }
            set {
                this.contractModificationFieldSpecified = value;
            }
        }
        
        public bool contractView {
            get {
                return this.contractViewField;
            }
            set {
                this.contractViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractViewSpecified {
            get {
                return this.contractViewFieldSpecified;
            }
            set {
                this.contractViewFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("registrationNumber", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public string[] hideModificationContracts {
            get {
                return this.hideModificationContractsField;
            }
            set {
                this.hideModificationContractsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("registrationNumber", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public string[] hideViewContracts {
            get {
                return this.hideViewContractsField;
            }
            set {
                this.hideViewContractsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    public partial class volumePurchaseRightsType {
        
        private bool volumePurchaseCreateField;
        
        private bool volumePurchaseCreateFieldSpecified;
        
        private bool volumePurchaseModificationField;
        
        private bool volumePurchaseModificationFieldSpecified;
        
        private bool volumePurchaseViewField;
        
        private bool volumePurchaseViewFieldSpecified;
        
        public bool volumePurchaseCreate {
            get {
                return this.volumePurchaseCreateField;
            }
            set {
                this.volumePurchaseCreateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumePurchaseCreateSpecified {
            get {
                return this.volumePurchaseCreateFieldSpecified;
            }
            set {
                this.volumePurchaseCreateFieldSpecified = value;
            }
        }
        
        public bool volumePurchaseModification {
            get {
                return this.volumePurchaseModificationField;
            }
            set {
                this.volumePurchaseModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumePurchaseModificationSpecified {
            get {
                return this.volumePurchaseModificationFieldSpecified;
            }
            set {
                this.volumePurchaseModificationFieldSpecified = value;
            }
        }
        
        public bool volumePurchaseView {
            get {
                return this.volumePurchaseViewField;
            }
            set {
                this.volumePurchaseViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumePurchaseViewSpecified {
            get {
                return this.volumePurchaseViewFieldSpecified;
            }
            set {
                this.volumePurchaseViewFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    public partial class volumeInnovPurchaseRightsType {
        
        private bool volumeInnovPurchaseCreateField;
        
        private bool volumeInnovPurchaseCreateFieldSpecified;
        
        private bool volumeInnovPurchaseModificationField;
        
        private bool volumeInnovPurchaseModificationFieldSpecified;
        
        private bool volumeInnovPurchaseViewField;
        
        private bool volumeInnovPurchaseViewFieldSpecified;
        
        public bool volumeInnovPurchaseCreate {
            get {
                return this.volumeInnovPurchaseCreateField;
            }
            set {
                this.volumeInnovPurchaseCreateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeInnovPurchaseCreateSpecified {
            get {
                return this.volumeInnovPurchaseCreateFieldSpecified;
            }
            set {
                this.volumeInnovPurchaseCreateFieldSpecified = value;
            }
        }
        
        public bool volumeInnovPurchaseModification {
            get {
                return this.volumeInnovPurchaseModificationField;
            }
            set {
                this.volumeInnovPurchaseModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeInnovPurchaseModificationSpecified {
            get {
                return this.volumeInnovPurchaseModificationFieldSpecified;
            }
            set {
                this.volumeInnovPurchaseModificationFieldSpecified = value;
            }
        }
        
        public bool volumeInnovPurchaseView {
            get {
                return this.volumeInnovPurchaseViewField;
            }
            set {
                this.volumeInnovPurchaseViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeInnovPurchaseViewSpecified {
            get {
                return this.volumeInnovPurchaseViewFieldSpecified;
            }
            set {
                this.volumeInnovPurchaseViewFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    public partial class purchaseContractAccountRightsType {
        
        private bool purchaseContractAccountCreateField;
        
        private bool purchaseContractAccountCreateFieldSpecified;
        
        private bool purchaseContractAccountModificationField;
        
        private bool purchaseContractAccountModificationFieldSpecified;
        
        private bool purchaseContractAccountPurchaseViewField;
        
        private bool purchaseContractAccountPurchaseViewFieldSpecified;
        
        public bool purchaseContractAccountCreate {
            get {
                return this.purchaseContractAccountCreateField;
            }
            set {
                this.purchaseContractAccountCreateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseContractAccountCreateSpecified {
            get {
                return this.purchaseContractAccountCreateFieldSpecified;
            }
            set {
                this.purchaseContractAccountCreateFieldSpecified = value;
            }
        }
        
        public bool purchaseContractAccountModification {
            get {
                return this.purchaseContractAccountModificationField;
            }
            set {
                this.purchaseContractAccountModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseContractAccountModificationSpecified {
            get {
                return this.purchaseContractAccountModificationFieldSpecified;
            }
            set {
                this.purchaseContractAccountModificationFieldSpecified = value;
            }
        }
        
        public bool purchaseContractAccountPurchaseView {
            get {
                return this.purchaseContractAccountPurchaseViewField;
            }
            set {
                this.purchaseContractAccountPurchaseViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseContractAccountPurchaseViewSpecified {
            get {
                return this.purchaseContractAccountPurchaseViewFieldSpecified;
            }
            set {
                this.purchaseContractAccountPurchaseViewFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    public partial class listGWSRightsType {
        
        private bool listGWSCreateField;
        
        private bool listGWSCreateFieldSpecified;
        
        private bool listGWSModificationField;
        
        private bool listGWSModificationFieldSpecified;
        
        private bool listGWSViewField;
        
        private bool listGWSViewFieldSpecified;
        
        public bool listGWSCreate {
            get {
                return this.listGWSCreateField;
            }
            set {
                this.listGWSCreateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listGWSCreateSpecified {
            get {
                return this.listGWSCreateFieldSpecified;
            }
            set {
                this.listGWSCreateFieldSpecified = value;
            }
        }
        
        public bool listGWSModification {
            get {
                return this.listGWSModificationField;
            }
            set {
                this.listGWSModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listGWSModificationSpecified {
            get {
                return this.listGWSModificationFieldSpecified;
            }
            set {
                this.listGWSModificationFieldSpecified = value;
            }
        }
        
        public bool listGWSView {
            get {
                return this.listGWSViewField;
            }
            set {
                this.listGWSViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listGWSViewSpecified {
            get {
                return this.listGWSViewFieldSpecified;
            }
            set {
                this.listGWSViewFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    public partial class listInnovRightsType {
        
        private bool listInnovCreateField;
        
        private bool listInnovCreateFieldSpecified;
        
        private bool listInnovModificationField;
        
        private bool listInnovModificationFieldSpecified;
        
        private bool listInnovViewField;
        
        private bool listInnovViewFieldSpecified;
        
        public bool listInnovCreate {
            get {
                return this.listInnovCreateField;
            }
            set {
                this.listInnovCreateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listInnovCreateSpecified {
            get {
                return this.listInnovCreateFieldSpecified;
            }
            set {
                this.listInnovCreateFieldSpecified = value;
            }
        }
        
        public bool listInnovModification {
            get {
                return this.listInnovModificationField;
            }
            set {
                this.listInnovModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listInnovModificationSpecified {
            get {
                return this.listInnovModificationFieldSpecified;
            }
            set {
                this.listInnovModificationFieldSpecified = value;
            }
        }
        
        public bool listInnovView {
            get {
                return this.listInnovViewField;
            }
            set {
                this.listInnovViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listInnovViewSpecified {
            get {
                return this.listInnovViewFieldSpecified;
            }
            set {
                this.listInnovViewFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/detachedRights/1")]
    public partial class revenueRightsType {
        
        private bool revenueCreateField;
        
        private bool revenueCreateFieldSpecified;
        
        private bool revenueModificationField;
        
        private bool revenueModificationFieldSpecified;
        
        private bool revenueViewField;
        
        private bool revenueViewFieldSpecified;
        
        public bool revenueCreate {
            get {
                return this.revenueCreateField;
            }
            set {
                this.revenueCreateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revenueCreateSpecified {
            get {
                return this.revenueCreateFieldSpecified;
            }
            set {
                this.revenueCreateFieldSpecified = value;
            }
        }
        
        public bool revenueModification {
            get {
                return this.revenueModificationField;
            }
            set {
                this.revenueModificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revenueModificationSpecified {
            get {
                return this.revenueModificationFieldSpecified;
            }
            set {
                this.revenueModificationFieldSpecified = value;
            }
        }
        
        public bool revenueView {
            get {
                return this.revenueViewField;
            }
            set {
                this.revenueViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revenueViewSpecified {
            get {
                return this.revenueViewFieldSpecified;
            }
            set {
                this.revenueViewFieldSpecified = value;
            }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class customerMainInfo4Type
    {
        
        private string fullNameField;
        
        private string shortNameField;
        
        private string innField;
        
        private string kppField;
        
        private string ogrnField;
        
        private string legalAddressField;
        
        public string fullName
        {
            get
            {
                return this.fullNameField;
            }
            set
            {
                this.fullNameField = value;
            }
        }
        
        public string shortName
        {
            get
            {
                return this.shortNameField;
            }
            set
            {
                this.shortNameField = value;
            }
        }
        
        public string inn
        {
            get
            {
                return this.innField;
            }
            set
            {
                this.innField = value;
            }
        }
        
        public string kpp
        {
            get
            {
                return this.kppField;
            }
            set
            {
                this.kppField = value;
            }
        }
        
        public string ogrn
        {
            get
            {
                return this.ogrnField;
            }
            set
            {
                this.ogrnField = value;
            }
        }
        
        public string legalAddress
        {
            get
            {
                return this.legalAddressField;
            }
            set
            {
                this.legalAddressField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/decisionSuspension/1")]
    public partial class decisionSuspensionData {
        
        private string guidField;
        
        private System.DateTime publicationDateField;
        
        private System.DateTime cancellationDecisionDateField;
        
        private bool cancellationDecisionDateFieldSpecified;
        
        private string reasonsCancellationDecisionField;
        
        private planInformationType statusField;
        
        private string planRegNumberField;
        
        private string planGuidField;
        
        private string conclusionRegNumberField;
        
        private decimal plannedAnnualVolumeField;
        
        private bool plannedAnnualVolumeFieldSpecified;
        
        private string termSuspensionPlanField;
        
        private System.DateTime decisionDateField;
        
        private bool decisionDateFieldSpecified;
        
        private checkType checkTypeField;
        
        private int documentTypeField;
        
        private customerInfo2Type customerAgencyField;
        
        private customerInfo2Type supervisorAgencyField;
        
        private stopCommodityItems[] stopCommodityItemsField;
        
        private documentListType attachmentsField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime publicationDate {
            get {
                return this.publicationDateField;
            }
            set {
                this.publicationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime cancellationDecisionDate {
            get {
                return this.cancellationDecisionDateField;
            }
            set {
                this.cancellationDecisionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancellationDecisionDateSpecified {
            get {
                return this.cancellationDecisionDateFieldSpecified;
            }
            set {
                this.cancellationDecisionDateFieldSpecified = value;
            }
        }
        
        public string reasonsCancellationDecision {
            get {
                return this.reasonsCancellationDecisionField;
            }
            set {
                this.reasonsCancellationDecisionField = value;
            }
        }
        
        public planInformationType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string planRegNumber {
            get {
                return this.planRegNumberField;
            }
            set {
                this.planRegNumberField = value;
            }
        }
        
        public string planGuid {
            get {
                return this.planGuidField;
            }
            set {
                this.planGuidField = value;
            }
        }
        
        public string conclusionRegNumber {
            get {
                return this.conclusionRegNumberField;
            }
            set {
                this.conclusionRegNumberField = value;
            }
        }
        
        public decimal plannedAnnualVolume {
            get {
                return this.plannedAnnualVolumeField;
            }
            set {
                this.plannedAnnualVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plannedAnnualVolumeSpecified {
            get {
                return this.plannedAnnualVolumeFieldSpecified;
            }
            set {
                this.plannedAnnualVolumeFieldSpecified = value;
            }
        }
        
        public string termSuspensionPlan {
            get {
                return this.termSuspensionPlanField;
            }
            set {
                this.termSuspensionPlanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime decisionDate {
            get {
                return this.decisionDateField;
            }
            set {
                this.decisionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool decisionDateSpecified {
            get {
                return this.decisionDateFieldSpecified;
            }
            set {
                this.decisionDateFieldSpecified = value;
            }
        }
        
        public checkType checkType {
            get {
                return this.checkTypeField;
            }
            set {
                this.checkTypeField = value;
            }
        }
        
        public int documentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }
        
        public customerInfo2Type customerAgency {
            get {
                return this.customerAgencyField;
            }
            set {
                this.customerAgencyField = value;
            }
        }
        
        public customerInfo2Type supervisorAgency {
            get {
                return this.supervisorAgencyField;
            }
            set {
                this.supervisorAgencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("stopCommodityItems")]
        public stopCommodityItems[] stopCommodityItems {
            get {
                return this.stopCommodityItemsField;
            }
            set {
                this.stopCommodityItemsField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/customerRegistry/1")]
    public partial class customerRegistryDataType {
        
        private string registrationNumberField;
        
        private long versionField;
        
        private System.DateTime versionCreationDateField;
        
        private string registryStatusField;
        
        private System.DateTime addedToRegistryDateField;
        
        private bool addedToRegistryDateFieldSpecified;
        
        private System.DateTime removedFromRegistryDateField;
        
        private bool removedFromRegistryDateFieldSpecified;
        
        private customerRegistryInfoType customerRegistryMainInfoField;
        
        private ikulType[] ikulsField;
        
        private customerRegistryDataTypeClassification classificationField;
        
        private customerRegistryDataTypeAuthority authorityField;
        
        private contactInfoType contactInfoField;
        
        private grantedUserWoAttorneyType[] grantedUsersWoAttorneyField;
        
        private customerRegistryDataTypePpo ppoField;
        
        private capitalStockAgencyType[] capitalStockAgenciesField;
        
        private bool notPlacementPurchaseCustomerField;
        
        private nonPlacementLegalBasisDoc[] nonPlacementLegalBasisDocField;
        
        private bool isTestCustomerField;

        public customerRegistryDataType () {
            this.notPlacementPurchaseCustomerField = false;
            this.isTestCustomerField = false;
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
        
        public System.DateTime versionCreationDate {
            get {
                return this.versionCreationDateField;
            }
            set {
                this.versionCreationDateField = value;
            }
        }
        
        public string registryStatus {
            get {
                return this.registryStatusField;
            }
            set {
                this.registryStatusField = value;
            }
        }
        
        public System.DateTime addedToRegistryDate {
            get {
                return this.addedToRegistryDateField;
            }
            set {
                this.addedToRegistryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addedToRegistryDateSpecified {
            get {
                return this.addedToRegistryDateFieldSpecified;
            }
            set {
                this.addedToRegistryDateFieldSpecified = value;
            }
        }
        
        public System.DateTime removedFromRegistryDate {
            get {
                return this.removedFromRegistryDateField;
            }
            set {
                this.removedFromRegistryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool removedFromRegistryDateSpecified {
            get {
                return this.removedFromRegistryDateFieldSpecified;
            }
            set {
                this.removedFromRegistryDateFieldSpecified = value;
            }
        }
        
        public customerRegistryInfoType customerRegistryMainInfo {
            get {
                return this.customerRegistryMainInfoField;
            }
            set {
                this.customerRegistryMainInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ikuls")]
        public ikulType[] ikuls {
            get {
                return this.ikulsField;
            }
            set {
                this.ikulsField = value;
            }
        }
        
        public customerRegistryDataTypeClassification classification {
            get {
                return this.classificationField;
            }
            set {
                this.classificationField = value;
            }
        }
        
        public customerRegistryDataTypeAuthority authority {
            get {
                return this.authorityField;
            }
            set {
                this.authorityField = value;
            }
        }
        
        public contactInfoType contactInfo {
            get {
                return this.contactInfoField;
            }
            set {
                this.contactInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("grantedUsersWoAttorney")]
        public grantedUserWoAttorneyType[] grantedUsersWoAttorney {
            get {
                return this.grantedUsersWoAttorneyField;
            }
            set {
                this.grantedUsersWoAttorneyField = value;
            }
        }
        
        public customerRegistryDataTypePpo ppo {
            get {
                return this.ppoField;
            }
            set {
                this.ppoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("capitalStockAgencies")]
        public capitalStockAgencyType[] capitalStockAgencies {
            get {
                return this.capitalStockAgenciesField;
            }
            set {
                this.capitalStockAgenciesField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool notPlacementPurchaseCustomer {
            get {
                return this.notPlacementPurchaseCustomerField;
            }
            set {
                this.notPlacementPurchaseCustomerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nonPlacementLegalBasisDoc")]
        public nonPlacementLegalBasisDoc[] nonPlacementLegalBasisDoc {
            get {
                return this.nonPlacementLegalBasisDocField;
            }
            set {
                this.nonPlacementLegalBasisDocField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isTestCustomer {
            get {
                return this.isTestCustomerField;
            }
            set {
                this.isTestCustomerField = value;
            }
        }
    }
}
