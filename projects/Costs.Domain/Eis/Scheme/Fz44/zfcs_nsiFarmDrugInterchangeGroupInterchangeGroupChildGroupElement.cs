namespace Costs.Eis.Scheme.Fz44 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_nsiFarmDrugInterchangeGroupInterchangeGroupChildGroupElement {
        
        private string mNNExternalCodeField;
        
        private System.DateTime dateCreateField;
        
        private System.DateTime dateChangeField;
        
        private System.DateTime dateEndField;
        
        private bool dateEndFieldSpecified;
        
        private System.DateTime lastUpdateDateField;
        
        private bool lastUpdateDateFieldSpecified;
        
        private bool isActualField;
        
        private decimal rateValueField;
        
        private string packRequirementField;

        private int combinationField;

        private bool combinationFieldSpecified;

        /// <remarks/>
        public string MNNExternalCode {
            get {
                return this.mNNExternalCodeField;
            }
            set {
                this.mNNExternalCodeField = value;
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
        public System.DateTime dateChange {
            get {
                return this.dateChangeField;
            }
            set {
                this.dateChangeField = value;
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
        public System.DateTime lastUpdateDate {
            get {
                return this.lastUpdateDateField;
            }
            set {
                this.lastUpdateDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastUpdateDateSpecified {
            get {
                return this.lastUpdateDateFieldSpecified;
            }
            set {
                this.lastUpdateDateFieldSpecified = value;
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
        
        /// <remarks/>
        public decimal rateValue {
            get {
                return this.rateValueField;
            }
            set {
                this.rateValueField = value;
            }
        }
        
        /// <remarks/>
        public string packRequirement {
            get {
                return this.packRequirementField;
            }
            set {
                this.packRequirementField = value;
            }
        }

        /// <remarks/>
        public int combination {
            get {
                return this.combinationField;
            }
            set {
                this.combinationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool combinationSpecified {
            get {
                return this.combinationFieldSpecified;
            }
            set {
                this.combinationFieldSpecified = value;
            }
        }
    }
}
