namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFinancesFinancingPlanStages {
        private System.DateTime endDateField;

        private bool startDateSpecifiedField;

        private System.DateTime startDateField;

        private zfcs_contract2015TypeFinancesFinancingPlanStagesPayments[] paymentsField;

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
        public bool startDateSpecified {
            get {
                return this.startDateSpecifiedField;
            }
            set {
                this.startDateSpecifiedField = value;
            }
        }

        /// <remarks/>
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("payments")]
        public zfcs_contract2015TypeFinancesFinancingPlanStagesPayments[] payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
            }
        }

    }
}
