namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationEFTypeLotCustomerRequirement : ICustomerRequirementFcs, ICustomerRegnumProvider
    {
        private zfcs_organizationRef customerField;
        
        private string maxPriceField;
        
        private string maxPriceCurrencyField;
        
        private bool mustPublicDiscussionField;
        
        private bool mustPublicDiscussionFieldSpecified;
        
        private publicDiscussionInfoType publicDiscussionInfoField;
        
        private zfcs_notificationEFTypeLotCustomerRequirementAdvancePaymentSum advancePaymentSumField;
        
        private object itemField;
        
        private string deliveryTermField;
        
        private zfcs_notificationEFTypeLotCustomerRequirementApplicationGuarantee applicationGuaranteeField;
        
        private zfcs_notificationEFTypeLotCustomerRequirementContractGuarantee contractGuaranteeField;
        
        private zfcs_attachmentType[] unableProvideContractGuaranteeDocsField;
        
        private paymentGuaranteeInfoType provisionWarrantyField;
        
        private string purchaseCodeField;
        
        private zfcs_notificationEFTypeLotCustomerRequirementIKZInfo iKZInfoField;
        
        private object item1Field;
        
        private zfcs_notificationEFTypeLotCustomerRequirementContractExecutionPaymentPlan contractExecutionPaymentPlanField;
        
        private zfcs_budgetFinancingsType budgetFinancingsField;
        
        private zfcs_nonbudgetFinancingsType nonbudgetFinancingsField;
        
        private zfcs_purchaseBOInfoType bOInfoField;
        
        private string purchaseObjectDescriptionField;
        
        private bankSupportContractRequiredInfoType bankSupportContractRequiredInfoField;
        
        private string contractPriceFormulaField;
        
        public ITenderPlanInfoType PlanInfo =>
            (ITenderPlanInfoType)(Item1 as zfcs_tendePlanInfoType) ?? Item1 as tenderPlan2020InfoType;
        
        public string CustomerRegnum => this.customer.regNum;

        public string MaxPrice => this.maxPrice;

        /// <remarks/>
        public zfcs_organizationRef customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }

        /// <remarks/>
        public string maxPrice {
            get {
                return this.maxPriceField;
            }
            set {
                this.maxPriceField = value;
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
        public bool mustPublicDiscussion {
            get {
                return this.mustPublicDiscussionField;
            }
            set {
                this.mustPublicDiscussionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mustPublicDiscussionSpecified {
            get {
                return this.mustPublicDiscussionFieldSpecified;
            }
            set {
                this.mustPublicDiscussionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public publicDiscussionInfoType publicDiscussionInfo {
            get {
                return this.publicDiscussionInfoField;
            }
            set {
                this.publicDiscussionInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationEFTypeLotCustomerRequirementAdvancePaymentSum advancePaymentSum {
            get {
                return this.advancePaymentSumField;
            }
            set {
                this.advancePaymentSumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deliveryPlace", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("kladrPlaces", typeof(zfcs_kladrPlacesType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
        public zfcs_notificationEFTypeLotCustomerRequirementApplicationGuarantee applicationGuarantee {
            get {
                return this.applicationGuaranteeField;
            }
            set {
                this.applicationGuaranteeField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationEFTypeLotCustomerRequirementContractGuarantee contractGuarantee {
            get {
                return this.contractGuaranteeField;
            }
            set {
                this.contractGuaranteeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] unableProvideContractGuaranteeDocs {
            get {
                return this.unableProvideContractGuaranteeDocsField;
            }
            set {
                this.unableProvideContractGuaranteeDocsField = value;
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
        public string purchaseCode {
            get {
                return this.purchaseCodeField;
            }
            set {
                this.purchaseCodeField = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationEFTypeLotCustomerRequirementIKZInfo IKZInfo {
            get {
                return this.iKZInfoField;
            }
            set {
                this.iKZInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
        [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_tendePlanInfoType))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }

        /// <remarks/>
        public zfcs_notificationEFTypeLotCustomerRequirementContractExecutionPaymentPlan contractExecutionPaymentPlan {
            get {
                return this.contractExecutionPaymentPlanField;
            }
            set {
                this.contractExecutionPaymentPlanField = value;
            }
        }

        /// <remarks/>
        public zfcs_budgetFinancingsType budgetFinancings {
            get {
                return this.budgetFinancingsField;
            }
            set {
                this.budgetFinancingsField = value;
            }
        }

        /// <remarks/>
        public zfcs_nonbudgetFinancingsType nonbudgetFinancings {
            get {
                return this.nonbudgetFinancingsField;
            }
            set {
                this.nonbudgetFinancingsField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseBOInfoType BOInfo {
            get {
                return this.bOInfoField;
            }
            set {
                this.bOInfoField = value;
            }
        }

        /// <remarks/>
        public string purchaseObjectDescription {
            get {
                return this.purchaseObjectDescriptionField;
            }
            set {
                this.purchaseObjectDescriptionField = value;
            }
        }

        /// <remarks/>
        public bankSupportContractRequiredInfoType bankSupportContractRequiredInfo {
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
}
