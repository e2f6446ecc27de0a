namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_bankGuaranteeInfoType {
        private object itemField;

        private ItemChoiceType11 itemElementNameField;

        private object item1Field;

        private bool isHiddenFromCustomerField;
        
        private bool isHiddenFromCustomerFieldSpecified;
        
        private string[] purchaseCodesField;
        
        private System.DateTime guaranteeDateField;
        
        private System.DateTime guaranteeGrantDateField;
        
        private System.DateTime guaranteePublishDateField;
        
        private bool guaranteePublishDateFieldSpecified;
        
        private string guaranteeNumberField;
        
        private string creditOrgNumberField;
        
        private System.DateTime expireDateField;
        
        private string guaranteeAmountField;
        
        private zfcs_currencyFullRef currencyField;
        
        private System.DateTime entryForceDateField;
        
        private bool entryForceDateFieldSpecified;
        
        private string procedureField;
        
        private string guaranteeAmountRURField;
        
        private decimal currencyRateField;
        
        private bool currencyRateFieldSpecified;

        public zfcs_bankGuaranteeInfoType()
        {
            this.isHiddenFromCustomerField = true;
        }

        [System.Xml.Serialization.XmlElementAttribute("contractExecution223Ensure", typeof(zfcs_bankGuaranteePurchaseRequest223EnsureType))]
        [System.Xml.Serialization.XmlElementAttribute("contractExecutionEnsure", typeof(zfcs_bankGuaranteeInfoTypeContractExecutionEnsure))]
        [System.Xml.Serialization.XmlElementAttribute("guaranteeEnsure", typeof(zfcs_bankGuaranteeInfoTypeGuaranteeEnsure))]
        [System.Xml.Serialization.XmlElementAttribute("majorRepairEnsure", typeof(zfcs_bankGuaranteeInfoTypeMajorRepairEnsure))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseRequest223Ensure", typeof(zfcs_bankGuaranteePurchaseRequest223EnsureType))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseRequestEnsure", typeof(zfcs_bankGuaranteeInfoTypePurchaseRequestEnsure))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType11 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("customer", typeof(zfcs_bankGuaranteeOrganizationType))]
        [System.Xml.Serialization.XmlElementAttribute("customer223", typeof(zfcs_bankGuaranteeCustomer223Type))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        public bool isHiddenFromCustomer {
            get {
                return this.isHiddenFromCustomerField;
            }
            set {
                this.isHiddenFromCustomerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isHiddenFromCustomerSpecified {
            get {
                return this.isHiddenFromCustomerFieldSpecified;
            }
            set {
                this.isHiddenFromCustomerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("purchaseCode", IsNullable=false)]
        public string[] purchaseCodes {
            get {
                return this.purchaseCodesField;
            }
            set {
                this.purchaseCodesField = value;
            }
        }
        
        public System.DateTime guaranteeDate {
            get {
                return this.guaranteeDateField;
            }
            set {
                this.guaranteeDateField = value;
            }
        }
        
        public System.DateTime guaranteeGrantDate {
            get {
                return this.guaranteeGrantDateField;
            }
            set {
                this.guaranteeGrantDateField = value;
            }
        }
        
        public System.DateTime guaranteePublishDate {
            get {
                return this.guaranteePublishDateField;
            }
            set {
                this.guaranteePublishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guaranteePublishDateSpecified {
            get {
                return this.guaranteePublishDateFieldSpecified;
            }
            set {
                this.guaranteePublishDateFieldSpecified = value;
            }
        }
        
        public string guaranteeNumber {
            get {
                return this.guaranteeNumberField;
            }
            set {
                this.guaranteeNumberField = value;
            }
        }
        
        public string creditOrgNumber {
            get {
                return this.creditOrgNumberField;
            }
            set {
                this.creditOrgNumberField = value;
            }
        }
        
        public System.DateTime expireDate {
            get {
                return this.expireDateField;
            }
            set {
                this.expireDateField = value;
            }
        }
        
        public string guaranteeAmount {
            get {
                return this.guaranteeAmountField;
            }
            set {
                this.guaranteeAmountField = value;
            }
        }
        
        public zfcs_currencyFullRef currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public System.DateTime entryForceDate {
            get {
                return this.entryForceDateField;
            }
            set {
                this.entryForceDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entryForceDateSpecified {
            get {
                return this.entryForceDateFieldSpecified;
            }
            set {
                this.entryForceDateFieldSpecified = value;
            }
        }
        
        public string procedure {
            get {
                return this.procedureField;
            }
            set {
                this.procedureField = value;
            }
        }
        
        public string guaranteeAmountRUR {
            get {
                return this.guaranteeAmountRURField;
            }
            set {
                this.guaranteeAmountRURField = value;
            }
        }
        
        public decimal currencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currencyRateSpecified {
            get {
                return this.currencyRateFieldSpecified;
            }
            set {
                this.currencyRateFieldSpecified = value;
            }
        }
    }
}
