namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlan {
        
        private customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfoField;
        
        private BOBudgetFinancingsType budgetFinancingsField;
        
        private customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancingsField;

        private KVRFinancingsType kVRsInfoField;
        
        private targetArticleFinancingsType targetArticlesInfoField;
        
        public customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfo financingSourcesInfo {
            get {
                return this.financingSourcesInfoField;
            }
            set {
                this.financingSourcesInfoField = value;
            }
        }
        
        public BOBudgetFinancingsType budgetFinancings {
            get {
                return this.budgetFinancingsField;
            }
            set {
                this.budgetFinancingsField = value;
            }
        }

        public customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings nonbudgetFinancings {
            get {
                return this.nonbudgetFinancingsField;
            }
            set {
                this.nonbudgetFinancingsField = value;
            }
        }

        public KVRFinancingsType KVRsInfo {
            get {
                return this.kVRsInfoField;
            }
            set {
                this.kVRsInfoField = value;
            }
        }
        
        public targetArticleFinancingsType targetArticlesInfo {
            get {
                return this.targetArticlesInfoField;
            }
            set {
                this.targetArticlesInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanFinancingSourcesInfo {
        
        private string financingSourceField;

        private int currentYearField;
        
        private financeResourcesType1 financeInfoField;
        
        public string financingSource {
            get {
                return this.financingSourceField;
            }
            set {
                this.financingSourceField = value;
            }
        }

        public int currentYear {
            get {
                return this.currentYearField;
            }
            set {
                this.currentYearField = value;
            }
        }
        
        public financeResourcesType1 financeInfo {
            get {
                return this.financeInfoField;
            }
            set {
                this.financeInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlanNonbudgetFinancings {
        
        private int currentYearField;
        
        private financeResourcesType1 nonbudgetFinancingField;
        
        public int currentYear {
            get {
                return this.currentYearField;
            }
            set {
                this.currentYearField = value;
            }
        }
        
        public financeResourcesType1 nonbudgetFinancing {
            get {
                return this.nonbudgetFinancingField;
            }
            set {
                this.nonbudgetFinancingField = value;
            }
        }
    }
}
