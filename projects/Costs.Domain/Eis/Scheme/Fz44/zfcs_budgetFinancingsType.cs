namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_budgetFinancingsType {


        private zfcs_budgetFinancingsTypeBudgetFinancing[] budgetFinancingField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("budgetFinancing")]
        public zfcs_budgetFinancingsTypeBudgetFinancing[] budgetFinancing {
            get {
                return this.budgetFinancingField;
            }
            set {
                this.budgetFinancingField = value;
            }
        }
    }
}
