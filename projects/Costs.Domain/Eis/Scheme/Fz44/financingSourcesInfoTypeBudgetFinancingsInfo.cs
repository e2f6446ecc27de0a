namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class financingSourcesInfoTypeBudgetFinancingsInfo {
        private financingSourcesInfoTypeBudgetFinancingsInfoBudgetInfo budgetInfoField;

        private budgetLevelElectronicContractType budgetLevelField;

        /// <remarks/>
        public financingSourcesInfoTypeBudgetFinancingsInfoBudgetInfo budgetInfo {
            get {
                return this.budgetInfoField;
            }
            set {
                this.budgetInfoField = value;
            }
        }

        /// <remarks/>
        public budgetLevelElectronicContractType budgetLevel {
            get {
                return this.budgetLevelField;
            }
            set {
                this.budgetLevelField = value;
            }
        }

    }
}
