namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationEFTypeLotCustomerRequirementContractExecutionPaymentPlan {
        private zfcs_lotI111TypeContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfoField;

        private zfcs_purchaseBOBudgetFinancingsType budgetFinancingsField;

        private KVRFinancingsType KVRsInfoField;

        private targetArticleFinancingsType targetArticlesInfoField;


        /// <remarks/>
        public zfcs_lotI111TypeContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfo {
            get {
                return this.financingSourcesInfoField;
            }
            set {
                this.financingSourcesInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseBOBudgetFinancingsType budgetFinancings {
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

        /// <remarks/>
        public targetArticleFinancingsType targetArticlesInfo {
            get {
                return this.targetArticlesInfoField;
            }
            set {
                this.targetArticlesInfoField = value;
            }
        }

    }
}
