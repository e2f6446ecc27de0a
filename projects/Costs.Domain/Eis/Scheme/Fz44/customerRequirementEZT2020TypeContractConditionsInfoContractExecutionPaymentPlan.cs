namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public class customerRequirementEZT2020TypeContractConditionsInfoContractExecutionPaymentPlan
    {

        private relativeAndNotRelativeTerms2022Type contractExecutionTermsInfoField;

        public relativeAndNotRelativeTerms2022Type contractExecutionTermsInfo
        {
            get
            {
                return this.contractExecutionTermsInfoField;
            }
            set
            {
                this.contractExecutionTermsInfoField = value;
            }
        }

        private financingSourcesInfoType financingSourcesInfoField;

        private stagesInfoTypeStageInfo[] stagesInfoField;

        public financingSourcesInfoType financingSourcesInfo
        {
            get
            {
                return this.financingSourcesInfoField;
            }
            set
            {
                this.financingSourcesInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("stageInfo", IsNullable=false)]
        public stagesInfoTypeStageInfo[] stagesInfo
        {
            get
            {
                return this.stagesInfoField;
            }
            set
            {
                this.stagesInfoField = value;
            }
        }

        private BOBudgetFinancingsType budgetFinancingsField;

        private customerRequirementEZT2020TypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancingsField;

        private KVRFinancingsType kVRsInfoField;

        private targetArticleFinancingsType targetArticlesInfoField;

        public BOBudgetFinancingsType budgetFinancings
        {
            get
            {
                return this.budgetFinancingsField;
            }
            set
            {
                this.budgetFinancingsField = value;
            }
        }

        public customerRequirementEZT2020TypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancings
        {
            get
            {
                return this.nonbudgetFinancingsField;
            }
            set
            {
                this.nonbudgetFinancingsField = value;
            }
        }

        public KVRFinancingsType KVRsInfo
        {
            get
            {
                return this.kVRsInfoField;
            }
            set
            {
                this.kVRsInfoField = value;
            }
        }

        public targetArticleFinancingsType targetArticlesInfo
        {
            get
            {
                return this.targetArticlesInfoField;
            }
            set
            {
                this.targetArticlesInfoField = value;
            }
        }
    }
}
