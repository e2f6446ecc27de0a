using System.Linq;

namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationEPTypeLot : ICustomerRegnumsProvider, INotificationFcsLot {
        
        private string maxPriceField;
        
        private string priceFormulaField;
        
        private string standardContractNumberField;
        
        private zfcs_currencyRef currencyField;
        
        private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;
        
        private string financeSourceField;
        
        private bool interbudgetaryTransferField;

        private bool interbudgetaryTransferFieldSpecified;

        private bool quantityUndefinedField;
        
        private zfcs_notificationEPTypeLotContractLifeCycleInfo contractLifeCycleInfoField;
        
        private zfcs_notificationEPTypeLotCustomerRequirement[] customerRequirementsField;
        
        private object itemField;
        
        private zfcs_preferenseType[] preferensesField;
        
        private zfcs_requirementType[] requirementsField;
        
        private zfcs_restrictionType[] restrictionsField;
        
        private string restrictInfoField;
        
        private zfcs_notificationEPTypeLotPublicDiscussion publicDiscussionField;
        
        private bool noPublicDiscussionField;

        private bool noPublicDiscussionFieldSpecified;

        private bool mustPublicDiscussionField;

        private bool mustPublicDiscussionFieldSpecified;

        public zfcs_notificationEPTypeLotPurchaseObjects purchaseObjects {
        	get {
        		return (this.Item as zfcs_notificationEPTypeLotPurchaseObjects);
        	}
        }

        public zfcs_purchaseDrugPurchaseObjectsInfoType drugPurchaseObjectsInfo
        {
            get
            {
                return (Item as zfcs_purchaseDrugPurchaseObjectsInfoType);
            }
        }

        public System.Collections.Generic.IEnumerable<string> CustomerRegnums
        {
            get { return customerRequirements.Select(r => r.customer?.regNum); }
        }

        public int PurchaseObjectsCount => purchaseObjects?.purchaseObject?.Length ?? 0;

        public ICustomerRequirementFcs GetCustomerRequirement(string customerRegnum)
        {
            return CustomerReqUtil.FindRequirement(customerRegnum, customerRequirements);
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
        public string priceFormula {
            get {
                return this.priceFormulaField;
            }
            set {
                this.priceFormulaField = value;
            }
        }
        
        /// <remarks/>
        public string standardContractNumber {
            get {
                return this.standardContractNumberField;
            }
            set {
                this.standardContractNumberField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_currencyRef currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        /// <remarks/>
        public purchaseIsMaxPriceCurrencyType isMaxPriceCurrency {
            get {
                return this.isMaxPriceCurrencyField;
            }
            set {
                this.isMaxPriceCurrencyField = value;
            }
        }
        
        /// <remarks/>
        public string financeSource {
            get {
                return this.financeSourceField;
            }
            set {
                this.financeSourceField = value;
            }
        }
        
        /// <remarks/>
        public bool interbudgetaryTransfer {
            get {
                return this.interbudgetaryTransferField;
            }
            set {
                this.interbudgetaryTransferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interbudgetaryTransferSpecified {
            get {
                return this.interbudgetaryTransferFieldSpecified;
            }
            set {
                this.interbudgetaryTransferFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool quantityUndefined {
            get {
                return this.quantityUndefinedField;
            }
            set {
                this.quantityUndefinedField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_notificationEPTypeLotContractLifeCycleInfo contractLifeCycleInfo {
            get {
                return this.contractLifeCycleInfoField;
            }
            set {
                this.contractLifeCycleInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
        public zfcs_notificationEPTypeLotCustomerRequirement[] customerRequirements {
            get {
                return this.customerRequirementsField;
            }
            set {
                this.customerRequirementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(zfcs_purchaseDrugPurchaseObjectsInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseObjects", typeof(zfcs_notificationEPTypeLotPurchaseObjects))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("preferense", IsNullable=false)]
        public zfcs_preferenseType[] preferenses {
            get {
                return this.preferensesField;
            }
            set {
                this.preferensesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("requirement", IsNullable=false)]
        public zfcs_requirementType[] requirements {
            get {
                return this.requirementsField;
            }
            set {
                this.requirementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("restriction", IsNullable=false)]
        public zfcs_restrictionType[] restrictions {
            get {
                return this.restrictionsField;
            }
            set {
                this.restrictionsField = value;
            }
        }
        
        /// <remarks/>
        public string restrictInfo {
            get {
                return this.restrictInfoField;
            }
            set {
                this.restrictInfoField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_notificationEPTypeLotPublicDiscussion publicDiscussion {
            get {
                return this.publicDiscussionField;
            }
            set {
                this.publicDiscussionField = value;
            }
        }
        
        /// <remarks/>
        public bool noPublicDiscussion {
            get {
                return this.noPublicDiscussionField;
            }
            set {
                this.noPublicDiscussionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noPublicDiscussionSpecified {
            get {
                return this.noPublicDiscussionFieldSpecified;
            }
            set {
                this.noPublicDiscussionFieldSpecified = value;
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
    }
}
