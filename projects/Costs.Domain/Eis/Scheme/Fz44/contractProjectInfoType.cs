namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public class contractProjectInfoType {
        
        private string subjectField;
        
        private string priceField;
        
        private currencyRef currencyField;
        
        private string numberField;
        
        private bool isStructuredFormField;
        
        private bool isStructuredFormFieldSpecified;
        
        public contractProjectInfoType() {
            this.isStructuredFormField = true;
        }
        
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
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
    }
}
