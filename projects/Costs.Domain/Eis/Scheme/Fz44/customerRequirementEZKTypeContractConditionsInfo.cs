namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class customerRequirementEZKTypeContractConditionsInfo {
        private maxPriceInfoType maxPriceInfoField;
        
        private string maxPriceCurrencyField;
        
        private customerRequirementEZKTypeContractConditionsInfoAdvancePaymentSum advancePaymentSumField;
        
        private string purchaseCodeField;
        
        private customerRequirementEZKTypeContractConditionsInfoIKZInfo iKZInfoField;
        
        private object itemField;
        
        private customerRequirementEZKTypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlanField;
        
        private BOInfoType bOInfoField;
        
        private kladrPlaceType2[] deliveryPlacesInfoField;
        
        private string deliveryTermField;
        
        private string oneSideRejectionField;
        
        public ITenderPlanInfoType PlanInfo =>
            (ITenderPlanInfoType)(this.Item as tendePlanEPInfoType) ?? this.Item as tenderPlan2020InfoType;
        /// <remarks/>
        public maxPriceInfoType maxPriceInfo {
            get {
                return this.maxPriceInfoField;
            }
            set {
                this.maxPriceInfoField = value;
            }
        }

        /// <remarks/>
        public string maxPriceCurrency {
            get {
                return this.maxPriceCurrencyField;
            }
            set {
                this.maxPriceCurrencyField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEZKTypeContractConditionsInfoAdvancePaymentSum advancePaymentSum {
            get {
                return this.advancePaymentSumField;
            }
            set {
                this.advancePaymentSumField = value;
            }
        }

        /// <remarks/>
        public string purchaseCode {
            get {
                return this.purchaseCodeField;
            }
            set {
                this.purchaseCodeField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEZKTypeContractConditionsInfoIKZInfo IKZInfo {
            get {
                return this.iKZInfoField;
            }
            set {
                this.iKZInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
        [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(tendePlanEPInfoType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEZKTypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan {
            get {
                return this.contractExecutionPaymentPlanField;
            }
            set {
                this.contractExecutionPaymentPlanField = value;
            }
        }

        /// <remarks/>
        public BOInfoType BOInfo {
            get {
                return this.bOInfoField;
            }
            set {
                this.bOInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("deliveryPlaceInfo", IsNullable=false)]
        public kladrPlaceType2[] deliveryPlacesInfo {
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
        public string oneSideRejection {
            get {
                return this.oneSideRejectionField;
            }
            set {
                this.oneSideRejectionField = value;
            }
        }
    }
}
