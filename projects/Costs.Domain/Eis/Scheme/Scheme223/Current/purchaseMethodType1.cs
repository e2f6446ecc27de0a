namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="purchaseMethodType", Namespace="http://zakupki.gov.ru/223fz/typalOrderClauseList/1")]
    public partial class purchaseMethodType1 {
        
        private long purchaseMethodCodeField;
        
        private string purchaseMethodNameField;
        
        private bool digitalPurchaseField;
        
        private bool digitalPurchaseFieldSpecified;
        
        private int phasesNumberField;
        
        private bool phasesNumberFieldSpecified;
        
        private string submissionApplicationDateField;
        
        private bool workDaysField;
        
        private bool workDaysFieldSpecified;
        
        private string conditionsOfUseField;
        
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
        public string purchaseMethodName {
            get {
                return this.purchaseMethodNameField;
            }
            set {
                this.purchaseMethodNameField = value;
            }
        }
        
        /// <remarks/>
        public bool digitalPurchase {
            get {
                return this.digitalPurchaseField;
            }
            set {
                this.digitalPurchaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitalPurchaseSpecified {
            get {
                return this.digitalPurchaseFieldSpecified;
            }
            set {
                this.digitalPurchaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int phasesNumber {
            get {
                return this.phasesNumberField;
            }
            set {
                this.phasesNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phasesNumberSpecified {
            get {
                return this.phasesNumberFieldSpecified;
            }
            set {
                this.phasesNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string submissionApplicationDate {
            get {
                return this.submissionApplicationDateField;
            }
            set {
                this.submissionApplicationDateField = value;
            }
        }
        
        /// <remarks/>
        public bool workDays {
            get {
                return this.workDaysField;
            }
            set {
                this.workDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool workDaysSpecified {
            get {
                return this.workDaysFieldSpecified;
            }
            set {
                this.workDaysFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string conditionsOfUse {
            get {
                return this.conditionsOfUseField;
            }
            set {
                this.conditionsOfUseField = value;
            }
        }
    }
}
