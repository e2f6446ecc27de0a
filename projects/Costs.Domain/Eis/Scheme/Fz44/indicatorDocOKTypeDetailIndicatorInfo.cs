namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class indicatorDocOKTypeDetailIndicatorInfo {

        private availAbsEvalEnum availAbsEvaluationField;

        /// <remarks/>
        public availAbsEvalEnum availAbsEvaluation {
            get {
                return this.availAbsEvaluationField;
            }
            set {
                this.availAbsEvaluationField = value;
            }
        }

        private bool availAbsEvaluationSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool availAbsEvaluationSpecified {
            get {
                return this.availAbsEvaluationSpecifiedField;
            }
            set {
                this.availAbsEvaluationSpecifiedField = value;
            }
        }

        private indicatorDocOKTypeDetailIndicatorInfoIndicatorInfo indicatorInfoField;

        /// <remarks/>
        public indicatorDocOKTypeDetailIndicatorInfoIndicatorInfo indicatorInfo {
            get {
                return this.indicatorInfoField;
            }
            set {
                this.indicatorInfoField = value;
            }
        }

        private decimal limitMaxField;

        /// <remarks/>
        public decimal limitMax {
            get {
                return this.limitMaxField;
            }
            set {
                this.limitMaxField = value;
            }
        }

        private bool limitMaxSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitMaxSpecified {
            get {
                return this.limitMaxSpecifiedField;
            }
            set {
                this.limitMaxSpecifiedField = value;
            }
        }

        private decimal limitMinField;

        /// <remarks/>
        public decimal limitMin {
            get {
                return this.limitMinField;
            }
            set {
                this.limitMinField = value;
            }
        }

        private bool limitMinSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitMinSpecified {
            get {
                return this.limitMinSpecifiedField;
            }
            set {
                this.limitMinSpecifiedField = value;
            }
        }

        private indicatorDocOKTypeDetailIndicatorInfoOrderEvalIndicatorsInfo orderEvalIndicatorsInfoField;

        /// <remarks/>
        public indicatorDocOKTypeDetailIndicatorInfoOrderEvalIndicatorsInfo orderEvalIndicatorsInfo {
            get {
                return this.orderEvalIndicatorsInfoField;
            }
            set {
                this.orderEvalIndicatorsInfoField = value;
            }
        }

        private long sIdField;

        /// <remarks/>
        public long sId {
            get {
                return this.sIdField;
            }
            set {
                this.sIdField = value;
            }
        }

        private bool sIdSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sIdSpecified {
            get {
                return this.sIdSpecifiedField;
            }
            set {
                this.sIdSpecifiedField = value;
            }
        }

        private decimal valueField;

        /// <remarks/>
        public decimal value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
