namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFinancesFinancingPlanFinanceSourceExtrabudgetFundsExtrabudget {
        private zfcs_contract2015TypeFinancesFinancingPlanFinanceSourceExtrabudgetFundsExtrabudgetName nameField;

        /// <remarks/>
        public zfcs_contract2015TypeFinancesFinancingPlanFinanceSourceExtrabudgetFundsExtrabudgetName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

    }
}
