namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEZakK2020Type {
        
        private organizationRef customerField;
        
        private organizationRef authorityOrgInfoField;
        
        private applicationGuaranteePaymentInfoType applicationGuaranteeField;
        
        private contractGuaranteePaymentInfoType contractGuaranteeField;
        
        private customerRequirementEZakK2020TypeContractLCConditionsInfo contractLCConditionsInfoField;
        
        private customerRequirementEZakK2020TypeContractConditionsInfo contractConditionsInfoField;
        
        private attachmentType[] unableProvideContractGuaranteeDocsField;
        
        private warrantyInfoType warrantyInfoField;
        
        private paymentGuaranteeInfoType provisionWarrantyField;
        
        private string addInfoField;
        
        private bankSupportContractRequiredInfo2020Type bankSupportContractRequiredInfoField;
        
        private string contractPriceFormulaField;
        
        /// <remarks/>
        public organizationRef customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        /// <remarks/>
        public organizationRef authorityOrgInfo {
            get {
                return this.authorityOrgInfoField;
            }
            set {
                this.authorityOrgInfoField = value;
            }
        }
        
        /// <remarks/>
        public applicationGuaranteePaymentInfoType applicationGuarantee {
            get {
                return this.applicationGuaranteeField;
            }
            set {
                this.applicationGuaranteeField = value;
            }
        }
        
        /// <remarks/>
        public contractGuaranteePaymentInfoType contractGuarantee {
            get {
                return this.contractGuaranteeField;
            }
            set {
                this.contractGuaranteeField = value;
            }
        }
        
        /// <remarks/>
        public customerRequirementEZakK2020TypeContractLCConditionsInfo contractLCConditionsInfo {
            get {
                return this.contractLCConditionsInfoField;
            }
            set {
                this.contractLCConditionsInfoField = value;
            }
        }
        
        /// <remarks/>
        public customerRequirementEZakK2020TypeContractConditionsInfo contractConditionsInfo {
            get {
                return this.contractConditionsInfoField;
            }
            set {
                this.contractConditionsInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
        public attachmentType[] unableProvideContractGuaranteeDocs {
            get {
                return this.unableProvideContractGuaranteeDocsField;
            }
            set {
                this.unableProvideContractGuaranteeDocsField = value;
            }
        }
        
        /// <remarks/>
        public warrantyInfoType warrantyInfo {
            get {
                return this.warrantyInfoField;
            }
            set {
                this.warrantyInfoField = value;
            }
        }
        
        /// <remarks/>
        public paymentGuaranteeInfoType provisionWarranty {
            get {
                return this.provisionWarrantyField;
            }
            set {
                this.provisionWarrantyField = value;
            }
        }
        
        /// <remarks/>
        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
            }
        }
        
        /// <remarks/>
        public bankSupportContractRequiredInfo2020Type bankSupportContractRequiredInfo {
            get {
                return this.bankSupportContractRequiredInfoField;
            }
            set {
                this.bankSupportContractRequiredInfoField = value;
            }
        }
        
        /// <remarks/>
        public string contractPriceFormula {
            get {
                return this.contractPriceFormulaField;
            }
            set {
                this.contractPriceFormulaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class applicationGuaranteePaymentInfoTypeAccountBudget {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accountBudgetAdmin", typeof(applicationGuaranteePaymentInfoTypeAccountBudgetAccountBudgetAdmin))]
        [System.Xml.Serialization.XmlElementAttribute("accountBudgetCustomer", typeof(applicationGuaranteePaymentInfoTypeAccountBudgetAccountBudgetCustomer))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class contractGuaranteePaymentInfoTypeDeliveryGuarantee {
        
        private string amountField;
        
        private double partField;
        
        private bool partFieldSpecified;
        
        /// <remarks/>
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        public double part {
            get {
                return this.partField;
            }
            set {
                this.partField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partSpecified {
            get {
                return this.partFieldSpecified;
            }
            set {
                this.partFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class contractGuaranteePaymentInfoTypeServiceGuarantee {
        
        private string amountField;
        
        private double partField;
        
        private bool partFieldSpecified;
        
        /// <remarks/>
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        public double part {
            get {
                return this.partField;
            }
            set {
                this.partField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partSpecified {
            get {
                return this.partFieldSpecified;
            }
            set {
                this.partFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEZakK2020TypeContractLCConditionsInfo {
        
        private string priceField;
        
        private string servicePriceField;
        
        /// <remarks/>
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public string servicePrice {
            get {
                return this.servicePriceField;
            }
            set {
                this.servicePriceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEZakK2020TypeContractConditionsInfo {
        
        private maxPriceInfoType maxPriceInfoField;
        
        private string maxPriceCurrencyField;
        
        private customerRequirementEZakK2020TypeContractConditionsInfoAdvancePaymentSum advancePaymentSumField;
        
        private customerRequirementEZakK2020TypeContractConditionsInfoIKZInfo iKZInfoField;
        
        private tenderPlan2020InfoType tenderPlan2020InfoField;
        
        private customerRequirementEZakK2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlanField;
        
        private BO2020InfoType bOInfoField;
        
        private customerRequirementEZakK2020TypeContractConditionsInfoDeliveryPlacesInfo deliveryPlacesInfoField;
        
        private string deliveryTermField;
        
        private bool isExecutionStagesTermsField;
        
        private bool isExecutionStagesTermsFieldSpecified;
        
        /// <remarks/>
        public maxPriceInfoType maxPriceInfo {
            get {
                return this.maxPriceInfoField;
            }
            set {
                this.maxPriceInfoField = value;
            }
        }
        
        /// <remarks/>
        public string maxPriceCurrency {
            get {
                return this.maxPriceCurrencyField;
            }
            set {
                this.maxPriceCurrencyField = value;
            }
        }
        
        /// <remarks/>
        public customerRequirementEZakK2020TypeContractConditionsInfoAdvancePaymentSum advancePaymentSum {
            get {
                return this.advancePaymentSumField;
            }
            set {
                this.advancePaymentSumField = value;
            }
        }
        
        /// <remarks/>
        public customerRequirementEZakK2020TypeContractConditionsInfoIKZInfo IKZInfo {
            get {
                return this.iKZInfoField;
            }
            set {
                this.iKZInfoField = value;
            }
        }
        
        /// <remarks/>
        public tenderPlan2020InfoType tenderPlan2020Info {
            get {
                return this.tenderPlan2020InfoField;
            }
            set {
                this.tenderPlan2020InfoField = value;
            }
        }
        
        /// <remarks/>
        public customerRequirementEZakK2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan {
            get {
                return this.contractExecutionPaymentPlanField;
            }
            set {
                this.contractExecutionPaymentPlanField = value;
            }
        }
        
        /// <remarks/>
        public BO2020InfoType BOInfo {
            get {
                return this.bOInfoField;
            }
            set {
                this.bOInfoField = value;
            }
        }
        
        /// <remarks/>
        public customerRequirementEZakK2020TypeContractConditionsInfoDeliveryPlacesInfo deliveryPlacesInfo {
            get {
                return this.deliveryPlacesInfoField;
            }
            set {
                this.deliveryPlacesInfoField = value;
            }
        }
        
        /// <remarks/>
        public string deliveryTerm {
            get {
                return this.deliveryTermField;
            }
            set {
                this.deliveryTermField = value;
            }
        }
        
        /// <remarks/>
        public bool isExecutionStagesTerms {
            get {
                return this.isExecutionStagesTermsField;
            }
            set {
                this.isExecutionStagesTermsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExecutionStagesTermsSpecified {
            get {
                return this.isExecutionStagesTermsFieldSpecified;
            }
            set {
                this.isExecutionStagesTermsFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEZakK2020TypeContractConditionsInfoAdvancePaymentSum {
        
        private double sumInPercentsField;
        
        /// <remarks/>
        public double sumInPercents {
            get {
                return this.sumInPercentsField;
            }
            set {
                this.sumInPercentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEZakK2020TypeContractConditionsInfoIKZInfo {
        
        private string purchaseCodeField;
        
        private int publishYearField;
        
        private bool publishYearFieldSpecified;
        
        private tenderPlan2020OKPD2RefType oKPD2InfoField;
        
        private tenderPlan2020KVRRefType kVRInfoField;
        
        private string customerCodeField;
        
        private string purchaseNumberField;
        
        private string purchaseOrderNumberField;
        
        /// <remarks/>
        public string purchaseCode {
            get {
                return this.purchaseCodeField;
            }
            set {
                this.purchaseCodeField = value;
            }
        }
        
        /// <remarks/>
        public int publishYear {
            get {
                return this.publishYearField;
            }
            set {
                this.publishYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishYearSpecified {
            get {
                return this.publishYearFieldSpecified;
            }
            set {
                this.publishYearFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public tenderPlan2020OKPD2RefType OKPD2Info {
            get {
                return this.oKPD2InfoField;
            }
            set {
                this.oKPD2InfoField = value;
            }
        }
        
        /// <remarks/>
        public tenderPlan2020KVRRefType KVRInfo {
            get {
                return this.kVRInfoField;
            }
            set {
                this.kVRInfoField = value;
            }
        }
        
        /// <remarks/>
        public string customerCode {
            get {
                return this.customerCodeField;
            }
            set {
                this.customerCodeField = value;
            }
        }
        
        /// <remarks/>
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }
        
        /// <remarks/>
        public string purchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEZakK2020TypeContractConditionsInfoContractExecutionPaymentPlan {
        
        private relativeAndNotRelativeTerms2022Type contractExecutionTermsInfoField;
        
        private financingSourcesInfoType financingSourcesInfoField;
        
        private stagesInfoTypeStageInfo[] stagesInfoField;
        
        private BOBudgetFinancingsType budgetFinancingsField;
        
        private customerRequirementEZakK2020TypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancingsField;
        
        private KVRFinancingsType kVRsInfoField;
        
        private targetArticleFinancingsType targetArticlesInfoField;
        
        private KOKSFinancingsType kOKSsInfoField;
        
        /// <remarks/>
        public relativeAndNotRelativeTerms2022Type contractExecutionTermsInfo {
            get {
                return this.contractExecutionTermsInfoField;
            }
            set {
                this.contractExecutionTermsInfoField = value;
            }
        }
        
        /// <remarks/>
        public financingSourcesInfoType financingSourcesInfo {
            get {
                return this.financingSourcesInfoField;
            }
            set {
                this.financingSourcesInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("stageInfo", IsNullable=false)]
        public stagesInfoTypeStageInfo[] stagesInfo {
            get {
                return this.stagesInfoField;
            }
            set {
                this.stagesInfoField = value;
            }
        }
        
        /// <remarks/>
        public BOBudgetFinancingsType budgetFinancings {
            get {
                return this.budgetFinancingsField;
            }
            set {
                this.budgetFinancingsField = value;
            }
        }
        
        /// <remarks/>
        public customerRequirementEZakK2020TypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancings {
            get {
                return this.nonbudgetFinancingsField;
            }
            set {
                this.nonbudgetFinancingsField = value;
            }
        }
        
        /// <remarks/>
        public KVRFinancingsType KVRsInfo {
            get {
                return this.kVRsInfoField;
            }
            set {
                this.kVRsInfoField = value;
            }
        }
        
        /// <remarks/>
        public targetArticleFinancingsType targetArticlesInfo {
            get {
                return this.targetArticlesInfoField;
            }
            set {
                this.targetArticlesInfoField = value;
            }
        }
        
        /// <remarks/>
        public KOKSFinancingsType KOKSsInfo {
            get {
                return this.kOKSsInfoField;
            }
            set {
                this.kOKSsInfoField = value;
            }
        }
    }
}
