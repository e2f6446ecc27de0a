namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public partial class innovationPlanDataItemType : basePlanDataItemType {
        
        private string parentIdField;
        
        private bool ignoredPurchaseField;
        
        private bool ignoredPurchaseFieldSpecified;
        
        private long purchaseCategoryField;
        
        private bool purchaseCategoryFieldSpecified;
        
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
        
        private int purchasePeriodYearField;
        
        private innovationPlanDataItemRowType[] innovationPlanDataItemRowsField;
        
        private bool innovationEquivalentField;
        
        private bool innovationEquivalentFieldSpecified;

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
        public bool ignoredPurchase {
            get {
                return this.ignoredPurchaseField;
            }
            set {
                this.ignoredPurchaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ignoredPurchaseSpecified {
            get {
                return this.ignoredPurchaseFieldSpecified;
            }
            set {
                this.ignoredPurchaseFieldSpecified = value;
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
        public int purchasePeriodYear {
            get {
                return this.purchasePeriodYearField;
            }
            set {
                this.purchasePeriodYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("innovationPlanRowItem", IsNullable=false)]
        public innovationPlanDataItemRowType[] innovationPlanDataItemRows {
            get {
                return this.innovationPlanDataItemRowsField;
            }
            set {
                this.innovationPlanDataItemRowsField = value;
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
