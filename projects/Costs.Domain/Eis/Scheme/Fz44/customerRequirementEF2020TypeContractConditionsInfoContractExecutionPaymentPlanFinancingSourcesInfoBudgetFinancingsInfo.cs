namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfoBudgetFinancingsInfo {
        private customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfoBudgetFinancingsInfoBudgetInfo budgetInfoField;

        private string budgetLevelField;

        /// <remarks/>
        public customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfoBudgetFinancingsInfoBudgetInfo budgetInfo {
            get {
                return this.budgetInfoField;
            }
            set {
                this.budgetInfoField = value;
            }
        }

        /// <remarks/>
        public string budgetLevel {
            get {
                return this.budgetLevelField;
            }
            set {
                this.budgetLevelField = value;
            }
        }

    }
}
