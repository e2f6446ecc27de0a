namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFinancesBudgetFunds {
        private zfcs_contract2015TypeFinancesBudgetFundsStages[] stagesField;

        private zfcs_contract2015TypeFinancesBudgetFundsBudget budgetField;

        private bool budgetLevelSpecifiedField;

        private zfcs_contract2015TypeFinancesBudgetFundsBudgetLevel budgetLevelField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stages")]
        public zfcs_contract2015TypeFinancesBudgetFundsStages[] stages {
            get {
                return this.stagesField;
            }
            set {
                this.stagesField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015TypeFinancesBudgetFundsBudget budget {
            get {
                return this.budgetField;
            }
            set {
                this.budgetField = value;
            }
        }

        /// <remarks/>
        public bool budgetLevelSpecified {
            get {
                return this.budgetLevelSpecifiedField;
            }
            set {
                this.budgetLevelSpecifiedField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015TypeFinancesBudgetFundsBudgetLevel budgetLevel {
            get {
                return this.budgetLevelField;
            }
            set {
                this.budgetLevelField = value;
            }
        }

    }
}
