namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_purchaseBOBudgetFinancingsType {
        private int currentYearField;

        private zfcs_purchaseBOBudgetFinancingsTypeBudgetFinancing[] budgetFinancingField;

        /// <remarks/>
        public int currentYear {
            get {
                return this.currentYearField;
            }
            set {
                this.currentYearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("budgetFinancing")]
        public zfcs_purchaseBOBudgetFinancingsTypeBudgetFinancing[] budgetFinancing {
            get {
                return this.budgetFinancingField;
            }
            set {
                this.budgetFinancingField = value;
            }
        }

    }
}
