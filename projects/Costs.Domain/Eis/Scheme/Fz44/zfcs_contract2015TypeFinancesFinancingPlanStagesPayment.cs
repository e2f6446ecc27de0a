namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFinancesFinancingPlanStagesPayment {
        private zfcs_contract2015TypeFinancesFinancingPlanStagesPaymentItems ItemsField;

        private string ItemsElementNameField;

        private string paymentYearsInfoField;

        private string commentField;

        private string paymentSumField;

        private bool paymentMonthSpecifiedField;

        private string paymentMonthField;

        private string paymentYearField;

        /// <remarks/>
        public zfcs_contract2015TypeFinancesFinancingPlanStagesPaymentItems Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

        /// <remarks/>
        public string ItemsElementName {
            get {
                return this.ItemsElementNameField;
            }
            set {
                this.ItemsElementNameField = value;
            }
        }

        /// <remarks/>
        public string paymentYearsInfo {
            get {
                return this.paymentYearsInfoField;
            }
            set {
                this.paymentYearsInfoField = value;
            }
        }

        /// <remarks/>
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }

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
        public bool paymentMonthSpecified {
            get {
                return this.paymentMonthSpecifiedField;
            }
            set {
                this.paymentMonthSpecifiedField = value;
            }
        }

        /// <remarks/>
        public string paymentMonth {
            get {
                return this.paymentMonthField;
            }
            set {
                this.paymentMonthField = value;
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
