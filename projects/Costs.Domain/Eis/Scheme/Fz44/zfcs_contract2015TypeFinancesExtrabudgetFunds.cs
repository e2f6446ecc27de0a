namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFinancesExtrabudgetFunds {
        private zfcs_contract2015TypeFinancesExtrabudgetFundsStages[] stagesField;

        private zfcs_extraBudgetFundsContract2015 extrabudgetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stages")]
        public zfcs_contract2015TypeFinancesExtrabudgetFundsStages[] stages {
            get {
                return this.stagesField;
            }
            set {
                this.stagesField = value;
            }
        }

        /// <remarks/>
        public zfcs_extraBudgetFundsContract2015 extrabudget {
            get {
                return this.extrabudgetField;
            }
            set {
                this.extrabudgetField = value;
            }
        }

    }
}
