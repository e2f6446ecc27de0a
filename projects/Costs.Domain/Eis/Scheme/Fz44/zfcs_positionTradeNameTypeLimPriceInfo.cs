namespace Costs.Eis.Scheme.Fz44 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_positionTradeNameTypeLimPriceInfo {
        
        private string priceCodeField;
        
        private decimal priceValueField;
        
        private System.DateTime reqDateField;
        
        private string reqNumberField;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private string reasonEndField;
        
        private System.DateTime deactivateDateField;
        
        private bool deactivateDateFieldSpecified;
        
        private System.DateTime deactivateDateNewField;
        
        private bool deactivateDateNewFieldSpecified;
        
        private string barcodeNewField;
        
        /// <remarks/>
        public string priceCode {
            get {
                return this.priceCodeField;
            }
            set {
                this.priceCodeField = value;
            }
        }
        
        /// <remarks/>
        public decimal priceValue {
            get {
                return this.priceValueField;
            }
            set {
                this.priceValueField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime reqDate {
            get {
                return this.reqDateField;
            }
            set {
                this.reqDateField = value;
            }
        }
        
        /// <remarks/>
        public string reqNumber {
            get {
                return this.reqNumberField;
            }
            set {
                this.reqNumberField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string reasonEnd {
            get {
                return this.reasonEndField;
            }
            set {
                this.reasonEndField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime deactivateDate {
            get {
                return this.deactivateDateField;
            }
            set {
                this.deactivateDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deactivateDateSpecified {
            get {
                return this.deactivateDateFieldSpecified;
            }
            set {
                this.deactivateDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime deactivateDateNew {
            get {
                return this.deactivateDateNewField;
            }
            set {
                this.deactivateDateNewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deactivateDateNewSpecified {
            get {
                return this.deactivateDateNewFieldSpecified;
            }
            set {
                this.deactivateDateNewFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string barcodeNew {
            get {
                return this.barcodeNewField;
            }
            set {
                this.barcodeNewField = value;
            }
        }
    }
}
