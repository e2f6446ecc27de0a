namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFinances {
        private zfcs_contract2015TypeFinancesBudgetFunds budgetFundsField;

        private zfcs_contract2015TypeFinancesExtrabudgetFunds extrabudgetFundsField;

        private zfcs_contract2015TypeFinancesFinancingPlan[] financingPlanField;

        /// <remarks/>
        public zfcs_contract2015TypeFinancesBudgetFunds budgetFunds {
            get {
                return this.budgetFundsField;
            }
            set {
                this.budgetFundsField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015TypeFinancesExtrabudgetFunds extrabudgetFunds {
            get {
                return this.extrabudgetFundsField;
            }
            set {
                this.extrabudgetFundsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("financingPlan")]
        public zfcs_contract2015TypeFinancesFinancingPlan[] financingPlan {
            get {
                return this.financingPlanField;
            }
            set {
                this.financingPlanField = value;
            }
        }

    }
}
