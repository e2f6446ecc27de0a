namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class BOInfoType {
        private System.Nullable<System.DateTime> BODateField;

        private string BONumberField;

        private BOBudgetFinancingsType budgetFinancingsField;

        private BOInfoTypeNonbudgetFinancings nonbudgetFinancingsField;


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> BODate {
            get {
                return this.BODateField;
            }
            set {
                this.BODateField = value;
            }
        }

        /// <remarks/>
        public string BONumber {
            get {
                return this.BONumberField;
            }
            set {
                this.BONumberField = value;
            }
        }

        /// <remarks/>
        public BOBudgetFinancingsType budgetFinancings {
            get {
                return this.budgetFinancingsField;
            }
            set {
                this.budgetFinancingsField = value;
            }
        }

        /// <remarks/>
        public BOInfoTypeNonbudgetFinancings nonbudgetFinancings {
            get {
                return this.nonbudgetFinancingsField;
            }
            set {
                this.nonbudgetFinancingsField = value;
            }
        }

    }
}
