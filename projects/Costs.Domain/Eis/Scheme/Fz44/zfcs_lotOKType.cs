using System.Linq;

namespace Costs.Eis.Scheme.Fz44 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotOKType : ICustomerRegnumsProvider, INotificationFcsLot {
        private string lotNumberField;

        private string lotObjectInfoField;
        private  string maxPriceField;

        private string priceFormulaField;

        private string standardContractNumberField;
        private zfcs_currencyRef currencyField;
        private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;
        private string financeSourceField;

        private bool interbudgetaryTransferField;

        private bool interbudgetaryTransferFieldSpecified;
        private bool quantityUndefinedField;

        private bool isContractPriceFormulaField;

        private bool isContractPriceFormulaFieldSpecified;

        private zfcs_lotOKTypeContractLifeCycleInfo contractLifeCycleInfoField;

        private zfcs_lotOKTypeCustomerRequirement[] customerRequirementsField;

        private object itemField;

        private zfcs_preferenseType[] preferensesField;

        private zfcs_requirementType[] requirementsField;

        private zfcs_restrictionType[] restrictionsField;

        private string restrictInfoField;

        private string restrictForeignsInfoField;

        private string addInfoField;

        private zfcs_publicDiscussionType publicDiscussionField;

        public zfcs_lotOKTypePurchaseObjects purchaseObjects
        {
            get { return Item as zfcs_lotOKTypePurchaseObjects; }
        }

        public zfcs_purchaseDrugPurchaseObjectsInfoType drugPurchaseObjectsInfo
        {
            get { return Item as zfcs_purchaseDrugPurchaseObjectsInfoType; }
        }

        public System.Collections.Generic.IEnumerable<string> CustomerRegnums => customerRequirements.Select(r => r.customer?.regNum);
        public int PurchaseObjectsCount => purchaseObjects?.purchaseObject?.Length ?? 0;

        public ICustomerRequirementFcs GetCustomerRequirement(string customerRegnum)
        {
            return CustomerReqUtil.FindRequirement(customerRegnum, customerRequirements);
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string lotNumber {
            get {
                return this.lotNumberField;
            }
            set {
                this.lotNumberField = value;
            }
        }

        public string lotObjectInfo {
            get {
                return this.lotObjectInfoField;
            }
            set {
                this.lotObjectInfoField = value;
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

        public string priceFormula {
            get {
                return this.priceFormulaField;
            }
            set {
                this.priceFormulaField = value;
            }
        }

        public string standardContractNumber {
            get {
                return this.standardContractNumberField;
            }
            set {
                this.standardContractNumberField = value;
            }
        }

        public zfcs_currencyRef currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }

        public purchaseIsMaxPriceCurrencyType isMaxPriceCurrency {
            get {
                return this.isMaxPriceCurrencyField;
            }
            set {
                this.isMaxPriceCurrencyField = value;
            }
        }

        public string financeSource {
            get {
                return this.financeSourceField;
            }
            set {
                this.financeSourceField = value;
            }
        }

        public bool interbudgetaryTransfer {
            get {
                return this.interbudgetaryTransferField;
            }
            set {
                this.interbudgetaryTransferField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interbudgetaryTransferSpecified {
            get {
                return this.interbudgetaryTransferFieldSpecified;
            }
            set {
                this.interbudgetaryTransferFieldSpecified = value;
            }
        }

        public bool quantityUndefined {
            get {
                return this.quantityUndefinedField;
            }
            set {
                this.quantityUndefinedField = value;
            }
        }

        public bool isContractPriceFormula {
            get {
                return this.isContractPriceFormulaField;
            }
            set {
                this.isContractPriceFormulaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isContractPriceFormulaSpecified {
            get {
                return this.isContractPriceFormulaFieldSpecified;
            }
            set {
                this.isContractPriceFormulaFieldSpecified = value;
            }
        }

        public zfcs_lotOKTypeContractLifeCycleInfo contractLifeCycleInfo {
            get {
                return this.contractLifeCycleInfoField;
            }
            set {
                this.contractLifeCycleInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
        public zfcs_lotOKTypeCustomerRequirement[] customerRequirements {
            get {
                return this.customerRequirementsField;
            }
            set {
                this.customerRequirementsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(zfcs_purchaseDrugPurchaseObjectsInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseObjects", typeof(zfcs_lotOKTypePurchaseObjects))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("preferense", IsNullable=false)]
        public zfcs_preferenseType[] preferenses {
            get {
                return this.preferensesField;
            }
            set {
                this.preferensesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("requirement", IsNullable=false)]
        public zfcs_requirementType[] requirements {
            get {
                return this.requirementsField;
            }
            set {
                this.requirementsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("restriction", IsNullable=false)]
        public zfcs_restrictionType[] restrictions {
            get {
                return this.restrictionsField;
            }
            set {
                this.restrictionsField = value;
            }
        }

        public string restrictInfo {
            get {
                return this.restrictInfoField;
            }
            set {
                this.restrictInfoField = value;
            }
        }

        public string restrictForeignsInfo {
            get {
                return this.restrictForeignsInfoField;
            }
            set {
                this.restrictForeignsInfoField = value;
            }
        }

        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
            }
        }

        public zfcs_publicDiscussionType publicDiscussion {
            get {
                return this.publicDiscussionField;
            }
            set {
                this.publicDiscussionField = value;
            }
        }
    }
}
