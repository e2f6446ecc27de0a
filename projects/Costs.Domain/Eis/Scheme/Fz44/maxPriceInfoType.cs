namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class maxPriceInfoType {
        private string maxPriceField;

        private bool isContractPriceFormulaField;

        private bool isContractPriceFormulaFieldSpecified;

        /// <remarks/>
        public string maxPrice {
            get {
                return this.maxPriceField;
            }
            set {
                this.maxPriceField = value;
            }
        }

        /// <remarks/>
        public bool isContractPriceFormula {
            get {
                return this.isContractPriceFormulaField;
            }
            set {
                this.isContractPriceFormulaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isContractPriceFormulaSpecified {
            get {
                return this.isContractPriceFormulaFieldSpecified;
            }
            set {
                this.isContractPriceFormulaFieldSpecified = value;
            }
        }

    }
}
