namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlan {
        private string contractExecutionTermsInfoField;

        private string stagesInfoField;

        private customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanTargetArticlesInfo targetArticlesInfoField;

        private customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfoField;

        private customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanBudgetFinancings budgetFinancingsField;

        private customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanKVRsInfo KVRsInfoField;

        /// <remarks/>
        public string contractExecutionTermsInfo {
            get {
                return this.contractExecutionTermsInfoField;
            }
            set {
                this.contractExecutionTermsInfoField = value;
            }
        }

        /// <remarks/>
        public string stagesInfo {
            get {
                return this.stagesInfoField;
            }
            set {
                this.stagesInfoField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanTargetArticlesInfo targetArticlesInfo {
            get {
                return this.targetArticlesInfoField;
            }
            set {
                this.targetArticlesInfoField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfo {
            get {
                return this.financingSourcesInfoField;
            }
            set {
                this.financingSourcesInfoField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanBudgetFinancings budgetFinancings {
            get {
                return this.budgetFinancingsField;
            }
            set {
                this.budgetFinancingsField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEF2020TypeContractConditionsInfoContractExecutionPaymentPlanKVRsInfo KVRsInfo {
            get {
                return this.KVRsInfoField;
            }
            set {
                this.KVRsInfoField = value;
            }
        }

    }
}
