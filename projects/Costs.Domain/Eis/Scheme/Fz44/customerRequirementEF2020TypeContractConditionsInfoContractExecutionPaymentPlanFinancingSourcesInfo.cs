namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfo {
        private string currentYearField;

        private string financingSourceField;

        private customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfoBudgetFinancingsInfo budgetFinancingsInfoField;

        private string nonbudgetFinancingsInfoField;

        private string financeInfoField;

        /// <remarks/>
        public string currentYear {
            get {
                return this.currentYearField;
            }
            set {
                this.currentYearField = value;
            }
        }

        /// <remarks/>
        public string financingSource {
            get {
                return this.financingSourceField;
            }
            set {
                this.financingSourceField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfoBudgetFinancingsInfo budgetFinancingsInfo {
            get {
                return this.budgetFinancingsInfoField;
            }
            set {
                this.budgetFinancingsInfoField = value;
            }
        }

        /// <remarks/>
        public string nonbudgetFinancingsInfo {
            get {
                return this.nonbudgetFinancingsInfoField;
            }
            set {
                this.nonbudgetFinancingsInfoField = value;
            }
        }

        /// <remarks/>
        public string financeInfo {
            get {
                return this.financeInfoField;
            }
            set {
                this.financeInfoField = value;
            }
        }

    }
}
