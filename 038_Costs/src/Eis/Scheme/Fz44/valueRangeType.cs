namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class valueRangeType {
        private bool minMathNotationSpecifiedField;

        private string minMathNotationField;

        private bool maxMathNotationSpecifiedField;

        private string maxMathNotationField;

        /// <remarks/>
        public bool minMathNotationSpecified {
            get {
                return this.minMathNotationSpecifiedField;
            }
            set {
                this.minMathNotationSpecifiedField = value;
            }
        }

        /// <remarks/>
        public string minMathNotation {
            get {
                return this.minMathNotationField;
            }
            set {
                this.minMathNotationField = value;
            }
        }

        /// <remarks/>
        public bool maxMathNotationSpecified {
            get {
                return this.maxMathNotationSpecifiedField;
            }
            set {
                this.maxMathNotationSpecifiedField = value;
            }
        }

        /// <remarks/>
        public string maxMathNotation {
            get {
                return this.maxMathNotationField;
            }
            set {
                this.maxMathNotationField = value;
            }
        }

    }
}
