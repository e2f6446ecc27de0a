namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class stagesInfoTypeStageInfo {
        private stagesInfoTypeStageInfoNonbudgetFinancingInfo nonbudgetFinancingInfoField;

        private long sidField;

        private bool sidFieldSpecified;

        private relativeAndNotRelativeTerms2022Type termsInfoField;

        private stagesInfoTypeStageInfoBudgetFinancingInfo[] budgetFinancingsInfoField;

        /// <remarks/>
        public stagesInfoTypeStageInfoNonbudgetFinancingInfo nonbudgetFinancingInfo {
            get {
                return this.nonbudgetFinancingInfoField;
            }
            set {
                this.nonbudgetFinancingInfoField = value;
            }
        }

        /// <remarks/>
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }

        /// <remarks/>
        public relativeAndNotRelativeTerms2022Type termsInfo {
            get {
                return this.termsInfoField;
            }
            set {
                this.termsInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("budgetFinancingInfo", IsNullable=false)]
        public stagesInfoTypeStageInfoBudgetFinancingInfo[] budgetFinancingsInfo {
            get {
                return this.budgetFinancingsInfoField;
            }
            set {
                this.budgetFinancingsInfoField = value;
            }
        }

    }
}
