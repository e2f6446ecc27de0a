using System.Linq;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Eis.Scheme.Fz44 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationEFTypeLot : ICustomerRegnumsProvider, INotificationFcsLot {
        private  string  maxPriceField;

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

        private zfcs_notificationEFTypeLotContractLifeCycleInfo contractLifeCycleInfoField;

        private zfcs_notificationEFTypeLotCustomerRequirement[] customerRequirementsField;

        private object itemField;

        private zfcs_preferenseType[] preferensesField;

        private zfcs_requirementWithAddReqsType[] requirementsField;

        private zfcs_restrictionType[] restrictionsField;

        private string restrictInfoField;

        private string restrictForeignsInfoField;

        private string addInfoField;
        private bool noPublicDiscussionField;

        private bool noPublicDiscussionFieldSpecified;

        private zfcs_notificationEFTypeLotPublicDiscussion publicDiscussionField;

        private bool mustPublicDiscussionField;

        private bool mustPublicDiscussionFieldSpecified;

        public zfcs_notificationEFTypeLotPurchaseObjects purchaseObjects {
            get {
                return Item as zfcs_notificationEFTypeLotPurchaseObjects;
            }
        }

        public zfcs_purchaseDrugPurchaseObjectsInfoType drugPurchaseObjectsInfo {
            get {
                return Item as zfcs_purchaseDrugPurchaseObjectsInfoType;
            }
        }

        public System.Collections.Generic.IEnumerable<string> CustomerRegnums => customerRequirements.Select(r => r.customer?.regNum);
        public int PurchaseObjectsCount => purchaseObjects?.purchaseObject?.Length ?? 0;

        public ICustomerRequirementFcs GetCustomerRequirement(string customerRegnum)
        {
            return CustomerReqUtil.FindRequirement(customerRegnum, customerRequirements);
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

        public zfcs_notificationEFTypeLotContractLifeCycleInfo contractLifeCycleInfo {
            get {
                return this.contractLifeCycleInfoField;
            }
            set {
                this.contractLifeCycleInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("customerRequirement", IsNullable=false)]
        public zfcs_notificationEFTypeLotCustomerRequirement[] customerRequirements {
            get {
                return this.customerRequirementsField;
            }
            set {
                this.customerRequirementsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(zfcs_purchaseDrugPurchaseObjectsInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseObjects", typeof(zfcs_notificationEFTypeLotPurchaseObjects))]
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
        public zfcs_requirementWithAddReqsType[] requirements {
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

        public bool noPublicDiscussion {
            get {
                return this.noPublicDiscussionField;
            }
            set {
                this.noPublicDiscussionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noPublicDiscussionSpecified {
            get {
                return this.noPublicDiscussionFieldSpecified;
            }
            set {
                this.noPublicDiscussionFieldSpecified = value;
            }
        }

        public zfcs_notificationEFTypeLotPublicDiscussion publicDiscussion {
            get {
                return this.publicDiscussionField;
            }
            set {
                this.publicDiscussionField = value;
            }
        }

        public bool mustPublicDiscussion {
            get {
                return this.mustPublicDiscussionField;
            }
            set {
                this.mustPublicDiscussionField = value;
            }
        }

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


namespace Costs.Eis.Scheme.Fz44 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    // ReSharper disable once InconsistentNaming
    public class zfcs_tenderPlan2017PositionTypePurchaseObjectInfo {
        private zfcs_purchasePlanOKPD2RefType oKPD2InfoField;
        private string objectDescriptionField;
        private object[] itemsField;
        public zfcs_OKEIRef OKEI => FirstOfType<zfcs_OKEIRef>(Items);

        public bool contractLifeCycle => FirstOfType<bool>(Items);

        public zfcs_tenderPlan2017PositionTypePurchaseObjectInfoContractLifeCycleInfo contractLifeCycleInfo
        {
            get
            {
                return FirstOfType<zfcs_tenderPlan2017PositionTypePurchaseObjectInfoContractLifeCycleInfo>(Items);
            }
        }

        public zfcs_tenderPlan2017DrugPurchaseObjectsInfoType drugPurchaseObjectsInfo
        {
            get
            {
                return FirstOfType<zfcs_tenderPlan2017DrugPurchaseObjectsInfoType>(Items);
            }
        }

        public zfcs_tenderPlan2017NumberType productsQuantityInfo
        {
            get
            {
                return FirstOfType<zfcs_tenderPlan2017NumberType>(Items);
            }
        }

        public zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification productsSpecification
        {
            get
            {
                return FirstOfType<zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification>(Items);
            }
        }

        public zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined quantityUndefined
        {
            get
            {
                return FirstOfType<zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined>(Items);
            }
        }

        private T FirstOfType<T>([CanBeNull] System.Collections.Generic.IEnumerable<object> source)
        {
            return Mirivex.Clr.Maybe.WithEnumerable(source).OfType<T>().FirstOrDefault<T>();
        }

        public zfcs_purchasePlanOKPD2RefType OKPD2Info {
            get {
                return this.oKPD2InfoField;
            }
            set {
                this.oKPD2InfoField = value;
            }
        }

        public string objectDescription {
            get {
                return this.objectDescriptionField;
            }
            set {
                this.objectDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OKEI", typeof(zfcs_OKEIRef))]
        [System.Xml.Serialization.XmlElementAttribute("contractLifeCycle", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("contractLifeCycleInfo", typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoContractLifeCycleInfo))]
        [System.Xml.Serialization.XmlElementAttribute("drugPurchaseObjectsInfo", typeof(zfcs_tenderPlan2017DrugPurchaseObjectsInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("productsQuantityInfo", typeof(zfcs_tenderPlan2017NumberType))]
        [System.Xml.Serialization.XmlElementAttribute("productsSpecification", typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoProductsSpecification))]
        [System.Xml.Serialization.XmlElementAttribute("quantityUndefined", typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfoQuantityUndefined))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
