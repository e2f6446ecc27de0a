namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFinancesFinancingPlanFinanceSource {
        private object ItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("budgetFunds", typeof(zfcs_contract2015TypeFinancesFinancingPlanFinanceSourceBudgetFunds))]
        [System.Xml.Serialization.XmlElementAttribute("extrabudgetFunds", typeof(zfcs_contract2015TypeFinancesFinancingPlanFinanceSourceExtrabudgetFunds))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

    }
}
