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

        private ktruMinMathNotationType minMathNotationField;

        private bool maxMathNotationSpecifiedField;

        private ktruMaxMathNotationType maxMathNotationField;

        private decimal minField;

        private bool minFieldSpecified;

        private decimal maxField;

        private bool maxFieldSpecified;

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
        public ktruMinMathNotationType minMathNotation {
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
        public ktruMaxMathNotationType maxMathNotation {
            get {
                return this.maxMathNotationField;
            }
            set {
                this.maxMathNotationField = value;
            }
        }

        /// <remarks/>
        public decimal min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minSpecified {
            get {
                return this.minFieldSpecified;
            }
            set {
                this.minFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSpecified {
            get {
                return this.maxFieldSpecified;
            }
            set {
                this.maxFieldSpecified = value;
            }
        }

    }
}
