namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/orderClauseList/1")]
    public partial class purchaseMethodType {
        public long purchaseMethodCode {
            get {
                return this.purchaseMethodCodeField;
            }
            set {
                this.purchaseMethodCodeField = value;
            }
        }
        
        private long purchaseMethodCodeField;
        
        private string purchaseMethodNameField;
        
        private bool digitalPurchaseField;
        
        private bool digitalPurchaseFieldSpecified;
        
        private int phasesNumberField;
        
        private bool phasesNumberFieldSpecified;
        
        private string conditionsOfUseField;
        
        private orderClauseExtendBlockFieldType[] extendFieldsField;
        public string purchaseMethodName {
            get {
                return this.purchaseMethodNameField;
            }
            set {
                this.purchaseMethodNameField = value;
            }
        }
        
        public bool digitalPurchase {
            get {
                return this.digitalPurchaseField;
            }
            set {
                this.digitalPurchaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitalPurchaseSpecified {
            get {
                return this.digitalPurchaseFieldSpecified;
            }
            set {
                this.digitalPurchaseFieldSpecified = value;
            }
        }
        
        public int phasesNumber {
            get {
                return this.phasesNumberField;
            }
            set {
                this.phasesNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phasesNumberSpecified {
            get {
                return this.phasesNumberFieldSpecified;
            }
            set {
                this.phasesNumberFieldSpecified = value;
            }
        }
        
        public string conditionsOfUse {
            get {
                return this.conditionsOfUseField;
            }
            set {
                this.conditionsOfUseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("orderClauseExtendField", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public orderClauseExtendBlockFieldType[] extendFields {
            get {
                return this.extendFieldsField;
            }
            set {
                this.extendFieldsField = value;
            }
        }
    }
}
