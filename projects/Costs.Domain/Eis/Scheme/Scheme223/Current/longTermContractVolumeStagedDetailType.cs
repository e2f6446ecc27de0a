namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class longTermContractVolumeStagedDetailType {
        
        private monthPaymentPeriodType monthField;

        private bool monthFieldSpecified;
        
        private int yearField;
        
        private decimal summField;
        
        private decimal summRubField;

        private bool summRubFieldSpecified;
        
        private decimal summPrepaidPercentField;

        private bool summPrepaidPercentFieldSpecified;
        
        private decimal summPrepaidField;

        private bool summPrepaidFieldSpecified;
        
        private decimal summPrepaidRubField;

        private bool summPrepaidRubFieldSpecified;
        
        public monthPaymentPeriodType month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monthSpecified {
            get {
                return this.monthFieldSpecified;
            }
            set {
                this.monthFieldSpecified = value;
            }
        }
        
        public int year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        public decimal summ {
            get {
                return this.summField;
            }
            set {
                this.summField = value;
            }
        }
        
        public decimal summRub {
            get {
                return this.summRubField;
            }
            set {
                this.summRubField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summRubSpecified {
            get {
                return this.summRubFieldSpecified;
            }
            set {
                this.summRubFieldSpecified = value;
            }
        }
        
        public decimal summPrepaidPercent {
            get {
                return this.summPrepaidPercentField;
            }
            set {
                this.summPrepaidPercentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summPrepaidPercentSpecified {
            get {
                return this.summPrepaidPercentFieldSpecified;
            }
            set {
                this.summPrepaidPercentFieldSpecified = value;
            }
        }
        
        public decimal summPrepaid {
            get {
                return this.summPrepaidField;
            }
            set {
                this.summPrepaidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summPrepaidSpecified {
            get {
                return this.summPrepaidFieldSpecified;
            }
            set {
                this.summPrepaidFieldSpecified = value;
            }
        }
        
        public decimal summPrepaidRub {
            get {
                return this.summPrepaidRubField;
            }
            set {
                this.summPrepaidRubField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summPrepaidRubSpecified {
            get {
                return this.summPrepaidRubFieldSpecified;
            }
            set {
                this.summPrepaidRubFieldSpecified = value;
            }
        }
    }
}
