namespace Costs.Eis.Scheme.Fz44 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_nsiFarmDrugInterchangeGroupInterchangeGroupGroupPrice {
        
        private decimal valueField;
        
        private decimal usageMinField;
        
        private bool usageMinFieldSpecified;
        
        private decimal usageMaxField;
        
        private bool usageMaxFieldSpecified;
        
        private int typeField;
        
        private System.DateTime dateCreateField;
        
        private System.DateTime dateStartField;
        
        private System.DateTime dateEndField;
        
        private bool dateEndFieldSpecified;
        
        private bool isActualField;
        
        /// <remarks/>
        public decimal value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        public decimal usageMin {
            get {
                return this.usageMinField;
            }
            set {
                this.usageMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usageMinSpecified {
            get {
                return this.usageMinFieldSpecified;
            }
            set {
                this.usageMinFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal usageMax {
            get {
                return this.usageMaxField;
            }
            set {
                this.usageMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usageMaxSpecified {
            get {
                return this.usageMaxFieldSpecified;
            }
            set {
                this.usageMaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime dateCreate {
            get {
                return this.dateCreateField;
            }
            set {
                this.dateCreateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime dateStart {
            get {
                return this.dateStartField;
            }
            set {
                this.dateStartField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime dateEnd {
            get {
                return this.dateEndField;
            }
            set {
                this.dateEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateEndSpecified {
            get {
                return this.dateEndFieldSpecified;
            }
            set {
                this.dateEndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isActual {
            get {
                return this.isActualField;
            }
            set {
                this.isActualField = value;
            }
        }
    }
}
