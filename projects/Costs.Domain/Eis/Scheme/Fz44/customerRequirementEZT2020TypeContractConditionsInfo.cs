namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class customerRequirementEZT2020TypeContractConditionsInfo {
        private customerRequirementEZT2020TypeContractConditionsInfoMaxPriceInfo maxPriceInfoField;

        private customerRequirementEZT2020TypeContractConditionsInfoAdvancePaymentSum advancePaymentSumField;

        private string deliveryTimeField;

        private customerRequirementEZT2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlanField;

        private BO2020InfoType BOInfoField;

        private customerRequirementEZT2020TypeContractConditionsInfoIKZInfo IKZInfoField;

        private tenderPlan2020InfoType tenderPlan2020InfoField;

        private string oneSideRejectionField;

        private bool isOneSideRejectionSt95SpecifiedField;

        private bool isOneSideRejectionSt95Field;

        /// <remarks/>
        public customerRequirementEZT2020TypeContractConditionsInfoMaxPriceInfo maxPriceInfo {
            get {
                return this.maxPriceInfoField;
            }
            set {
                this.maxPriceInfoField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEZT2020TypeContractConditionsInfoAdvancePaymentSum advancePaymentSum {
            get {
                return this.advancePaymentSumField;
            }
            set {
                this.advancePaymentSumField = value;
            }
        }

        /// <remarks/>
        public string deliveryTime {
            get {
                return this.deliveryTimeField;
            }
            set {
                this.deliveryTimeField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEZT2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan {
            get {
                return this.contractExecutionPaymentPlanField;
            }
            set {
                this.contractExecutionPaymentPlanField = value;
            }
        }

        /// <remarks/>
        public BO2020InfoType BOInfo {
            get {
                return this.BOInfoField;
            }
            set {
                this.BOInfoField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEZT2020TypeContractConditionsInfoIKZInfo IKZInfo {
            get {
                return this.IKZInfoField;
            }
            set {
                this.IKZInfoField = value;
            }
        }

        /// <remarks/>
        public tenderPlan2020InfoType tenderPlan2020Info {
            get {
                return this.tenderPlan2020InfoField;
            }
            set {
                this.tenderPlan2020InfoField = value;
            }
        }

        /// <remarks/>
        public string oneSideRejection {
            get {
                return this.oneSideRejectionField;
            }
            set {
                this.oneSideRejectionField = value;
            }
        }

        /// <remarks/>
        public bool isOneSideRejectionSt95Specified {
            get {
                return this.isOneSideRejectionSt95SpecifiedField;
            }
            set {
                this.isOneSideRejectionSt95SpecifiedField = value;
            }
        }

        /// <remarks/>
        public bool isOneSideRejectionSt95 {
            get {
                return this.isOneSideRejectionSt95Field;
            }
            set {
                this.isOneSideRejectionSt95Field = value;
            }
        }

    }
}
