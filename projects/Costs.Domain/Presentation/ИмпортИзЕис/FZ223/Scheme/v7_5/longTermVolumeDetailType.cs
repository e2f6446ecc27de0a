namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public partial class longTermVolumeDetailType {
        
        private int yearField;
        
        private decimal summField;
        
        private bool summFieldSpecified;
        
        private decimal summRubField;
        
        private bool summRubFieldSpecified;

        /// <remarks/>
        public int year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        /// <remarks/>
        public decimal summ {
            get {
                return this.summField;
            }
            set {
                this.summField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summSpecified {
            get {
                return this.summFieldSpecified;
            }
            set {
                this.summFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal summRub {
            get {
                return this.summRubField;
            }
            set {
                this.summRubField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool summRubSpecified {
            get {
                return this.summRubFieldSpecified;
            }
            set {
                this.summRubFieldSpecified = value;
            }
        }
    }
}
