namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFinancesFinancingPlanStagesPaymentsPaymentYearInfo {
        private string paymentSumField;

        private int paymentMonthField;

        private bool paymentMonthFieldSpecified;

        private string paymentYearField;

        /// <remarks/>
        public string paymentSum {
            get {
                return this.paymentSumField;
            }
            set {
                this.paymentSumField = value;
            }
        }

        /// <remarks/>
        public int paymentMonth {
            get {
                return this.paymentMonthField;
            }
            set {
                this.paymentMonthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paymentMonthSpecified {
            get {
                return this.paymentMonthFieldSpecified;
            }
            set {
                this.paymentMonthFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string paymentYear {
            get {
                return this.paymentYearField;
            }
            set {
                this.paymentYearField = value;
            }
        }
    }
}
