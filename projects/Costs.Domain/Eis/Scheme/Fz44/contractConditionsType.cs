namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class contractConditionsType {
        
        private contractConditionsTypeMaxPriceInfo maxPriceInfoField;
        
        private string standardContractNumberField;
        
        private contractConditionsTypeContractLifeCycleInfo contractLifeCycleInfoField;
        
        public contractConditionsTypeMaxPriceInfo maxPriceInfo {
            get {
                return this.maxPriceInfoField;
            }
            set {
                this.maxPriceInfoField = value;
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
        
        public contractConditionsTypeContractLifeCycleInfo contractLifeCycleInfo {
            get {
                return this.contractLifeCycleInfoField;
            }
            set {
                this.contractLifeCycleInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class contractConditionsTypeMaxPriceInfo {
        
        private string maxPriceField;
        
        private currencyRef currencyField;
        
        private string financeSourceField;
        
        private bool interbudgetaryTransferField;
        
        private bool interbudgetaryTransferFieldSpecified;
        
        private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;
        
        private bool isContractPriceFormulaField;
        
        private bool isContractPriceFormulaFieldSpecified;
        
        public string maxPrice {
            get {
                return this.maxPriceField;
            }
            set {
                this.maxPriceField = value;
            }
        }
        
        public currencyRef currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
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
        
        public purchaseIsMaxPriceCurrencyType isMaxPriceCurrency {
            get {
                return this.isMaxPriceCurrencyField;
            }
            set {
                this.isMaxPriceCurrencyField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class contractConditionsTypeContractLifeCycleInfo {
        
        private bool contractLifeCycleField;
        
        private contractLifeCycleCaseRef[] contractLifeCycleCasesInfoField;
        
        public contractConditionsTypeContractLifeCycleInfo() {
            this.contractLifeCycleField = true;
        }

        public bool contractLifeCycle {
            get {
                return this.contractLifeCycleField;
            }
            set {
                this.contractLifeCycleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("contractLifeCycleCase", IsNullable=false)]
        public contractLifeCycleCaseRef[] contractLifeCycleCasesInfo {
            get {
                return this.contractLifeCycleCasesInfoField;
            }
            set {
                this.contractLifeCycleCasesInfoField = value;
            }
        }
    }
}
