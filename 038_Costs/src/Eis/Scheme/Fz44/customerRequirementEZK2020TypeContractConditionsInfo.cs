namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class customerRequirementEZK2020TypeContractConditionsInfo {
        private string oneSideRejectionField;

        private bool isOneSideRejectionSt95SpecifiedField;

        private string isOneSideRejectionSt95Field;

        private customerRequirementEZK2020TypeContractConditionsInfoMaxPriceInfo maxPriceInfoField;

        private customerRequirementEZK2020TypeContractConditionsInfoAdvancePaymentSum advancePaymentSumField;

        private string deliveryPlacesInfoField;

        private string deliveryTermField;

        private customerRequirementEZK2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlanField;

        private string BOInfoField;

        private customerRequirementEZK2020TypeContractConditionsInfoIKZInfo IKZInfoField;

        private string tenderPlan2020InfoField;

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
        public string isOneSideRejectionSt95 {
            get {
                return this.isOneSideRejectionSt95Field;
            }
            set {
                this.isOneSideRejectionSt95Field = value;
            }
        }

        /// <remarks/>
        public customerRequirementEZK2020TypeContractConditionsInfoMaxPriceInfo maxPriceInfo {
            get {
                return this.maxPriceInfoField;
            }
            set {
                this.maxPriceInfoField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEZK2020TypeContractConditionsInfoAdvancePaymentSum advancePaymentSum {
            get {
                return this.advancePaymentSumField;
            }
            set {
                this.advancePaymentSumField = value;
            }
        }

        /// <remarks/>
        public string deliveryPlacesInfo {
            get {
                return this.deliveryPlacesInfoField;
            }
            set {
                this.deliveryPlacesInfoField = value;
            }
        }

        /// <remarks/>
        public string deliveryTerm {
            get {
                return this.deliveryTermField;
            }
            set {
                this.deliveryTermField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEZK2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan {
            get {
                return this.contractExecutionPaymentPlanField;
            }
            set {
                this.contractExecutionPaymentPlanField = value;
            }
        }

        /// <remarks/>
        public string BOInfo {
            get {
                return this.BOInfoField;
            }
            set {
                this.BOInfoField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEZK2020TypeContractConditionsInfoIKZInfo IKZInfo {
            get {
                return this.IKZInfoField;
            }
            set {
                this.IKZInfoField = value;
            }
        }

        /// <remarks/>
        public string tenderPlan2020Info {
            get {
                return this.tenderPlan2020InfoField;
            }
            set {
                this.tenderPlan2020InfoField = value;
            }
        }

    }
}
