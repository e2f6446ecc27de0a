namespace Costs.Eis.Scheme.Fz44 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_lotI111Type {
        private string lotNumberField;
        private string maxPriceField;
        private zfcs_currencyRef currencyField;

        private zfcs_lotI111TypeAdvancePaymentSum advancePaymentSumField;

        private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;

        private bool interbudgetaryTransferField;

        private bool interbudgetaryTransferFieldSpecified;

        private bool isContractPriceFormulaField;

        private bool isContractPriceFormulaFieldSpecified;

        private string contractPriceFormulaField;

        private zfcs_lotI111TypeContractLifeCycleInfo contractLifeCycleInfoField;

        private zfcs_lotI111TypeContractLCConditionsInfo contractLCConditionsInfoField;

        private zfcs_lotI111TypePurchaseObject[] purchaseObjectsField;

        private object[] itemsField;

        private string nameField;

        private zfcs_preferenseType[] preferensesField;

        private zfcs_requirementType[] requirementsField;

        private zfcs_restrictionType[] restrictionsField;
        private string addInfoField;
        private string purchaseCodeField;
        private zfcs_lotI111TypeIKZInfo iKZInfoField;

        private zfcs_publicDiscussionType publicDiscussionField;

        private string maxCostDefinitionOrderField;

        private object itemField;

        private zfcs_lotI111TypeContractExecutionPaymentPlan contractExecutionPaymentPlanField;

        private zfcs_purchaseBOInfoType bOInfoField;
        private string purchaseObjectDescriptionField;
        private bool mustPublicDiscussionField;

        private bool mustPublicDiscussionFieldSpecified;

        private publicDiscussionInfoType publicDiscussionInfoField;

        private bankSupportContractRequiredInfoType bankSupportContractRequiredInfoField;

        private bankSupportContractRequiredInfo2020Type bankSupportContractRequiredInfoNewField;

        public ITenderPlanInfoType PlanInfo
        {
            get
            {
                if (Item is zfcs_tendePlanInfoType)
                    return Item as zfcs_tendePlanInfoType;
                if (Item is tenderPlan2020InfoType)
                    return Item as tenderPlan2020InfoType;

                return null;
            }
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

        public string maxPrice {
            get
            {
                return this.maxPriceField;
            }
            set {
                this.maxPriceField = value;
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

        public zfcs_lotI111TypeAdvancePaymentSum advancePaymentSum {
            get {
                return this.advancePaymentSumField;
            }
            set {
                this.advancePaymentSumField = value;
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

        public string contractPriceFormula {
            get {
                return this.contractPriceFormulaField;
            }
            set {
                this.contractPriceFormulaField = value;
            }
        }

        public zfcs_lotI111TypeContractLifeCycleInfo contractLifeCycleInfo {
            get {
                return this.contractLifeCycleInfoField;
            }
            set {
                this.contractLifeCycleInfoField = value;
            }
        }

        public zfcs_lotI111TypeContractLCConditionsInfo contractLCConditionsInfo {
            get {
                return this.contractLCConditionsInfoField;
            }
            set {
                this.contractLCConditionsInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("purchaseObject", IsNullable=false)]
        public zfcs_lotI111TypePurchaseObject[] purchaseObjects {
            get {
                return this.purchaseObjectsField;
            }
            set {
                this.purchaseObjectsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(zfcs_lotI111TypeKTRU))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_lotI111TypeOKPD2))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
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

        public string addInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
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

        public zfcs_lotI111TypeIKZInfo IKZInfo {
            get
            {
                return this.iKZInfoField;
            }
            set {
                this.iKZInfoField = value;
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

        public string maxCostDefinitionOrder {
            get {
                return this.maxCostDefinitionOrderField;
            }
            set {
                this.maxCostDefinitionOrderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
        [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_tendePlanInfoType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        public zfcs_lotI111TypeContractExecutionPaymentPlan contractExecutionPaymentPlan {
            get {
                return this.contractExecutionPaymentPlanField;
            }
            set {
                this.contractExecutionPaymentPlanField = value;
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

        public publicDiscussionInfoType publicDiscussionInfo {
            get {
                return this.publicDiscussionInfoField;
            }
            set {
                this.publicDiscussionInfoField = value;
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

        public bankSupportContractRequiredInfo2020Type bankSupportContractRequiredInfoNew {
            get {
                return this.bankSupportContractRequiredInfoNewField;
            }
            set {
                this.bankSupportContractRequiredInfoNewField = value;
            }
        }
    }
}
