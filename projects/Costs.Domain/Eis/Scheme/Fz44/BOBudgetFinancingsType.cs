namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class BOBudgetFinancingsType {
        private BOBudgetFinancingsTypeBudgetFinancing[] budgetFinancingField;

        private int currentYearField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("budgetFinancing")]
        public BOBudgetFinancingsTypeBudgetFinancing[] budgetFinancing {
            get {
                return this.budgetFinancingField;
            }
            set {
                this.budgetFinancingField = value;
            }
        }

        /// <remarks/>
        public int currentYear {
            get {
                return this.currentYearField;
            }
            set {
                this.currentYearField = value;
            }
        }

    }
}
