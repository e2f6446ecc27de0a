namespace Costs.Eis.Scheme.Fz44 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationZPTypeLotCustomerRequirement : ICustomerRequirementFcs, ICustomerRegnumProvider {

        private zfcs_organizationRef customerField;

        private string maxPriceField;

        private string maxPriceCurrencyField;

        private object itemField;

        private string deliveryTermField;

        private zfcs_paymentInfoType applicationGuaranteeField;

        private zfcs_paymentInfoType contractGuaranteeField;

        private zfcs_attachmentType[] unableProvideContractGuaranteeDocsField;

        private string purchaseCodeField;

        private zfcs_tendePlanInfoType tenderPlanInfoField;

        private zfcs_nonbudgetFinancingsType nonbudgetFinancingsField;

        private zfcs_budgetFinancingsType budgetFinancingsField;

        private zfcs_purchaseBOInfoType bOInfoField;

        private string purchaseObjectDescriptionField;

        private bankSupportContractRequiredInfoType bankSupportContractRequiredInfoField;

        public string CustomerRegnum {
            get { return customer.regNum; }
        }

        public string MaxPrice {
            get { return maxPrice; }
        }

        public zfcs_organizationRef customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        public string maxPrice {
            get {
                return this.maxPriceField;
            }
            set {
                this.maxPriceField = value;
            }
        }
        
        public string maxPriceCurrency {
            get {
                return this.maxPriceCurrencyField;
            }
            set {
                this.maxPriceCurrencyField = value;
            }
        }
        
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
        
        public string deliveryTerm {
            get {
                return this.deliveryTermField;
            }
            set {
                this.deliveryTermField = value;
            }
        }
        
        public zfcs_paymentInfoType applicationGuarantee {
            get {
                return this.applicationGuaranteeField;
            }
            set {
                this.applicationGuaranteeField = value;
            }
        }
        
        public zfcs_paymentInfoType contractGuarantee {
            get {
                return this.contractGuaranteeField;
            }
            set {
                this.contractGuaranteeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] unableProvideContractGuaranteeDocs {
            get {
                return this.unableProvideContractGuaranteeDocsField;
            }
            set {
                this.unableProvideContractGuaranteeDocsField = value;
            }
        }

        public string purchaseCode {
            get {
                return this.purchaseCodeField;
            }
            set {
                this.purchaseCodeField = value;
            }
        }
        
        public zfcs_tendePlanInfoType tenderPlanInfo {
            get {
                return this.tenderPlanInfoField;
            }
            set {
                this.tenderPlanInfoField = value;
            }
        }
        
        public zfcs_nonbudgetFinancingsType nonbudgetFinancings {
            get {
                return this.nonbudgetFinancingsField;
            }
            set {
                this.nonbudgetFinancingsField = value;
            }
        }
        
        public zfcs_budgetFinancingsType budgetFinancings {
            get {
                return this.budgetFinancingsField;
            }
            set {
                this.budgetFinancingsField = value;
            }
        }
        
        public zfcs_purchaseBOInfoType BOInfo {
            get {
                return this.bOInfoField;
            }
            set {
                this.bOInfoField = value;
            }
        }
        
        public string purchaseObjectDescription {
            get {
                return this.purchaseObjectDescriptionField;
            }
            set {
                this.purchaseObjectDescriptionField = value;
            }
        }
        
        public bankSupportContractRequiredInfoType bankSupportContractRequiredInfo {
            get {
                return this.bankSupportContractRequiredInfoField;
            }
            set {
                this.bankSupportContractRequiredInfoField = value;
            }
        }
    }
}
