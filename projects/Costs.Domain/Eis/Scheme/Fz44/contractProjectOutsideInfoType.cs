namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public class contractProjectOutsideInfoType {
        
        private string subjectField;
        
        private object itemField;
        
        private currencyRef currencyField;
        
        private string numberField;
        
        private bool quantityUndefinedField;
        
        private bool quantityUndefinedFieldSpecified;
        
        private bool isContractPriceFormulaField;
        
        private bool isContractPriceFormulaFieldSpecified;
        
        private bool isStructuredFormField;
        
        private bool isStructuredFormFieldSpecified;
        
        private bool isPurchaseSMPandSONOField;
        
        private bool isPurchaseSMPandSONOFieldSpecified;
        
        public contractProjectOutsideInfoType() {
            this.isStructuredFormField = true;
            this.isPurchaseSMPandSONOField = true;
        }
        
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("changePriceInfo", typeof(contractProjectOutsideInfoTypeChangePriceInfo))]
        [System.Xml.Serialization.XmlElementAttribute("price", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
        
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantityUndefinedSpecified {
            get {
                return this.quantityUndefinedFieldSpecified;
            }
            set {
                this.quantityUndefinedFieldSpecified = value;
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
        
        public bool isStructuredForm {
            get {
                return this.isStructuredFormField;
            }
            set {
                this.isStructuredFormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isStructuredFormSpecified {
            get {
                return this.isStructuredFormFieldSpecified;
            }
            set {
                this.isStructuredFormFieldSpecified = value;
            }
        }
        
        public bool isPurchaseSMPandSONO {
            get {
                return this.isPurchaseSMPandSONOField;
            }
            set {
                this.isPurchaseSMPandSONOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPurchaseSMPandSONOSpecified {
            get {
                return this.isPurchaseSMPandSONOFieldSpecified;
            }
            set {
                this.isPurchaseSMPandSONOFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public class contractProjectOutsideInfoTypeChangePriceInfo {
        
        private string changePriceField;
        
        private changePriceFoundationRef changePriceFoundationField;
        
        public string changePrice {
            get {
                return this.changePriceField;
            }
            set {
                this.changePriceField = value;
            }
        }
        
        public changePriceFoundationRef changePriceFoundation {
            get {
                return this.changePriceFoundationField;
            }
            set {
                this.changePriceFoundationField = value;
            }
        }
    }
}
