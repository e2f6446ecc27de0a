namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_valueRangeType {
        private bool minMathNotationSpecifiedField;

        private ktruMinMathNotationType minMathNotationField;

        private bool maxMathNotationSpecifiedField;

        private ktruMaxMathNotationType maxMathNotationField;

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


        private decimal minField;

        /// <remarks/>
        public decimal min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
            }
        }

        private bool minSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minSpecified {
            get {
                return this.minSpecifiedField;
            }
            set {
                this.minSpecifiedField = value;
            }
        }

        private decimal maxField;

        /// <remarks/>
        public decimal max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
            }
        }

        private bool maxSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSpecified {
            get {
                return this.maxSpecifiedField;
            }
            set {
                this.maxSpecifiedField = value;
            }
        }
    }
}
