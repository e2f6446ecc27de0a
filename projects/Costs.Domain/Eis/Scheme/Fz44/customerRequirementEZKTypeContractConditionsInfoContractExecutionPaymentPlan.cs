namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEZKTypeContractConditionsInfoContractExecutionPaymentPlan {


        private targetArticleFinancingsType targetArticlesInfoField;

        /// <remarks/>
        public targetArticleFinancingsType targetArticlesInfo {
            get {
                return this.targetArticlesInfoField;
            }
            set {
                this.targetArticlesInfoField = value;
            }
        }

        private financingSourcesInfoType financingSourcesInfoField;

        /// <remarks/>
        public financingSourcesInfoType financingSourcesInfo {
            get {
                return this.financingSourcesInfoField;
            }
            set {
                this.financingSourcesInfoField = value;
            }
        }

        private BOBudgetFinancingsType budgetFinancingsField;

        /// <remarks/>
        public BOBudgetFinancingsType budgetFinancings {
            get {
                return this.budgetFinancingsField;
            }
            set {
                this.budgetFinancingsField = value;
            }
        }

        private KVRFinancingsType KVRsInfoField;

        /// <remarks/>
        public KVRFinancingsType KVRsInfo {
            get {
                return this.KVRsInfoField;
            }
            set {
                this.KVRsInfoField = value;
            }
        }
    }
}
