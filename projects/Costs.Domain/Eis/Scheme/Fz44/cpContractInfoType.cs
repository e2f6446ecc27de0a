namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public class cpContractInfoType {
        
        private bool isStructuredFormField;
        
        private bool isStructuredFormFieldSpecified;
        
        private string subjectField;
        
        private bool concludeContractRightField;
        
        private bool concludeContractRightFieldSpecified;
        
        private cpContractInfoTypeChangePriceInfo changePriceInfoField;
        
        private string priceField;
        
        private currencyRef currencyField;
        
        private string numberField;
        
        private bool conclusionContractSt95Ch171Field;
        
        private bool conclusionContractSt95Ch171FieldSpecified;
        
        private bool isSecondParticipantField;
        
        private bool isSecondParticipantFieldSpecified;
        
        private bool quantityUndefinedField;
        
        private bool quantityUndefinedFieldSpecified;
        
        private bool isContractPriceFormulaField;
        
        private bool isContractPriceFormulaFieldSpecified;
        
        private string appNumberField;
        
        public cpContractInfoType() {
            this.isStructuredFormField = true;
            this.conclusionContractSt95Ch171Field = true;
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
        
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        public bool concludeContractRight {
            get {
                return this.concludeContractRightField;
            }
            set {
                this.concludeContractRightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool concludeContractRightSpecified {
            get {
                return this.concludeContractRightFieldSpecified;
            }
            set {
                this.concludeContractRightFieldSpecified = value;
            }
        }
        
        public cpContractInfoTypeChangePriceInfo changePriceInfo {
            get {
                return this.changePriceInfoField;
            }
            set {
                this.changePriceInfoField = value;
            }
        }
        
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("conclusionContractSt95Ch17.1")]
        public bool conclusionContractSt95Ch171 {
            get {
                return this.conclusionContractSt95Ch171Field;
            }
            set {
                this.conclusionContractSt95Ch171Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conclusionContractSt95Ch171Specified {
            get {
                return this.conclusionContractSt95Ch171FieldSpecified;
            }
            set {
                this.conclusionContractSt95Ch171FieldSpecified = value;
            }
        }
        
        public bool isSecondParticipant {
            get {
                return this.isSecondParticipantField;
            }
            set {
                this.isSecondParticipantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSecondParticipantSpecified {
            get {
                return this.isSecondParticipantFieldSpecified;
            }
            set {
                this.isSecondParticipantFieldSpecified = value;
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
        
        public string appNumber {
            get {
                return this.appNumberField;
            }
            set {
                this.appNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public class cpContractInfoTypeChangePriceInfo {
        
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
