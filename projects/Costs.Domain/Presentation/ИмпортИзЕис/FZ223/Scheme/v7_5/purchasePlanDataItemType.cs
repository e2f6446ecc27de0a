namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public partial class purchasePlanDataItemType : basePlanDataItemType {
        
        private string parentIdField;
        
        private purchasePlanDataItemTypePurchaseNoticeInfo purchaseNoticeInfoField;
        
        private string okatoField;
        
        private string regionField;
        
        private bool isGeneralAddressField;
        
        private bool isGeneralAddressFieldSpecified;
        
        private decimal maximumContractPriceField;
        
        private bool maximumContractPriceFieldSpecified;
        
        private currencyType currencyField;
        
        private decimal exchangeRateField;
        
        private bool exchangeRateFieldSpecified;
        
        private System.DateTime exchangeRateDateField;
        
        private bool exchangeRateDateFieldSpecified;
        
        private decimal maximumContractPriceRubField;
        
        private bool maximumContractPriceRubFieldSpecified;
        
        private string orderPricingField;
        
        private object[] itemsField;
        
        private ItemsChoiceType2[] itemsElementNameField;
        
        private long purchaseMethodCodeField;
        
        private bool purchaseMethodCodeFieldSpecified;
        
        private string purchaseMethodNameField;
        
        private bool isElectronicField;
        
        private purchasePlanDataItemRowType[] purchasePlanDataItemRowsField;
        
        private bool isPurchaseIgnoredField;
        
        private long purchaseCategoryField;
        
        private bool purchaseCategoryFieldSpecified;
        
        private bool innovationEquivalentField;
        
        private bool innovationEquivalentFieldSpecified;
        
        public purchasePlanDataItemType() {
            this.isElectronicField = false;
            this.isPurchaseIgnoredField = false;
        }
        
        /// <remarks/>
        public string parentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        /// <remarks/>
        public purchasePlanDataItemTypePurchaseNoticeInfo purchaseNoticeInfo {
            get {
                return this.purchaseNoticeInfoField;
            }
            set {
                this.purchaseNoticeInfoField = value;
            }
        }
        
        /// <remarks/>
        public string okato {
            get {
                return this.okatoField;
            }
            set {
                this.okatoField = value;
            }
        }
        
        /// <remarks/>
        public string region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
        
        /// <remarks/>
        public bool isGeneralAddress {
            get {
                return this.isGeneralAddressField;
            }
            set {
                this.isGeneralAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGeneralAddressSpecified {
            get {
                return this.isGeneralAddressFieldSpecified;
            }
            set {
                this.isGeneralAddressFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal maximumContractPrice {
            get {
                return this.maximumContractPriceField;
            }
            set {
                this.maximumContractPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maximumContractPriceSpecified {
            get {
                return this.maximumContractPriceFieldSpecified;
            }
            set {
                this.maximumContractPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        /// <remarks/>
        public decimal exchangeRate {
            get {
                return this.exchangeRateField;
            }
            set {
                this.exchangeRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exchangeRateSpecified {
            get {
                return this.exchangeRateFieldSpecified;
            }
            set {
                this.exchangeRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime exchangeRateDate {
            get {
                return this.exchangeRateDateField;
            }
            set {
                this.exchangeRateDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exchangeRateDateSpecified {
            get {
                return this.exchangeRateDateFieldSpecified;
            }
            set {
                this.exchangeRateDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal maximumContractPriceRub {
            get {
                return this.maximumContractPriceRubField;
            }
            set {
                this.maximumContractPriceRubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maximumContractPriceRubSpecified {
            get {
                return this.maximumContractPriceRubFieldSpecified;
            }
            set {
                this.maximumContractPriceRubFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string orderPricing {
            get {
                return this.orderPricingField;
            }
            set {
                this.orderPricingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("purchasePeriodMonth", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("purchasePeriodQuarter", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("purchasePeriodYear", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("purchasePlannedDate", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType2[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <remarks/>
        public long purchaseMethodCode {
            get {
                return this.purchaseMethodCodeField;
            }
            set {
                this.purchaseMethodCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseMethodCodeSpecified {
            get {
                return this.purchaseMethodCodeFieldSpecified;
            }
            set {
                this.purchaseMethodCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string purchaseMethodName {
            get {
                return this.purchaseMethodNameField;
            }
            set {
                this.purchaseMethodNameField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isElectronic {
            get {
                return this.isElectronicField;
            }
            set {
                this.isElectronicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("purchasePlanRowItem", IsNullable=false)]
        public purchasePlanDataItemRowType[] purchasePlanDataItemRows {
            get {
                return this.purchasePlanDataItemRowsField;
            }
            set {
                this.purchasePlanDataItemRowsField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isPurchaseIgnored {
            get {
                return this.isPurchaseIgnoredField;
            }
            set {
                this.isPurchaseIgnoredField = value;
            }
        }
        
        /// <remarks/>
        public long purchaseCategory {
            get {
                return this.purchaseCategoryField;
            }
            set {
                this.purchaseCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseCategorySpecified {
            get {
                return this.purchaseCategoryFieldSpecified;
            }
            set {
                this.purchaseCategoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool innovationEquivalent {
            get {
                return this.innovationEquivalentField;
            }
            set {
                this.innovationEquivalentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool innovationEquivalentSpecified {
            get {
                return this.innovationEquivalentFieldSpecified;
            }
            set {
                this.innovationEquivalentFieldSpecified = value;
            }
        }
    }
}
