namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class financingSourcesInfoType {
        private string financingSourceField;

        private int currentYearField;

        private financingSourcesInfoTypeBudgetFinancingsInfo budgetFinancingsInfoField;

        private financingSourcesInfoTypeNonbudgetFinancingsInfo nonbudgetFinancingsInfoField;

        private financeResourcesType1 financeInfoField;

        /// <remarks/>
        public string financingSource {
            get {
                return this.financingSourceField;
            }
            set {
                this.financingSourceField = value;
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

        /// <remarks/>
        public financingSourcesInfoTypeBudgetFinancingsInfo budgetFinancingsInfo {
            get {
                return this.budgetFinancingsInfoField;
            }
            set {
                this.budgetFinancingsInfoField = value;
            }
        }

        /// <remarks/>
        public financingSourcesInfoTypeNonbudgetFinancingsInfo nonbudgetFinancingsInfo {
            get {
                return this.nonbudgetFinancingsInfoField;
            }
            set {
                this.nonbudgetFinancingsInfoField = value;
            }
        }

        /// <remarks/>
        public financeResourcesType1 financeInfo {
            get {
                return this.financeInfoField;
            }
            set {
                this.financeInfoField = value;
            }
        }

    }
}
