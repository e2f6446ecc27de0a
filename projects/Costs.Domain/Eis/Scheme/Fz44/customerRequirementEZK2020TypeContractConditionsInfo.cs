namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class customerRequirementEZK2020TypeContractConditionsInfo {
        private string oneSideRejectionField;

        private bool isOneSideRejectionSt95SpecifiedField;

        private bool isOneSideRejectionSt95Field;

        private customerRequirementEZK2020TypeContractConditionsInfoMaxPriceInfo maxPriceInfoField;

        private customerRequirementEZK2020TypeContractConditionsInfoAdvancePaymentSum advancePaymentSumField;

        private customerRequirementEZK2020TypeContractConditionsInfoDeliveryPlacesInfo deliveryPlacesInfoField;

        private string deliveryTermField;

        private customerRequirementEZK2020TypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlanField;

        private BO2020InfoType BOInfoField;

        private customerRequirementEZK2020TypeContractConditionsInfoIKZInfo IKZInfoField;

        private tenderPlan2020InfoType tenderPlan2020InfoField;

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
        public customerRequirementEZK2020TypeContractConditionsInfoDeliveryPlacesInfo deliveryPlacesInfo {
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
        public BO2020InfoType BOInfo {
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
        public tenderPlan2020InfoType tenderPlan2020Info {
            get {
                return this.tenderPlan2020InfoField;
            }
            set {
                this.tenderPlan2020InfoField = value;
            }
        }

    }
}
