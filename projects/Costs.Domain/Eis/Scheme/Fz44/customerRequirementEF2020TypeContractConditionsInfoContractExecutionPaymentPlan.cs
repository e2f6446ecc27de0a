namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlan {
        private relativeAndNotRelativeTerms2022Type contractExecutionTermsInfoField;

        private stagesInfoTypeStageInfo[] stagesInfoField;

        private targetArticleFinancingsType targetArticlesInfoField;

        private financingSourcesInfoType financingSourcesInfoField;

        private BOBudgetFinancingsType budgetFinancingsField;

        private KVRFinancingsType KVRsInfoField;

        /// <remarks/>
        public relativeAndNotRelativeTerms2022Type contractExecutionTermsInfo {
            get {
                return this.contractExecutionTermsInfoField;
            }
            set {
                this.contractExecutionTermsInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("stageInfo", IsNullable=false)]
        public stagesInfoTypeStageInfo[] stagesInfo {
            get {
                return this.stagesInfoField;
            }
            set {
                this.stagesInfoField = value;
            }
        }

        /// <remarks/>
        public targetArticleFinancingsType targetArticlesInfo {
            get {
                return this.targetArticlesInfoField;
            }
            set {
                this.targetArticlesInfoField = value;
            }
        }

        /// <remarks/>
        public financingSourcesInfoType financingSourcesInfo {
            get {
                return this.financingSourcesInfoField;
            }
            set {
                this.financingSourcesInfoField = value;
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
