namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class customerRequirementTypeContractConditionsInfo
    {
        private maxPriceInfoType maxPriceInfoField;
        
        private string maxPriceCurrencyField;
        
        private bool mustPublicDiscussionField;
        
        private bool mustPublicDiscussionFieldSpecified;
        
        private publicDiscussionInfoType publicDiscussionInfoField;
        
        private customerRequirementTypeContractConditionsInfoAdvancePaymentSum advancePaymentSumField;
        
        private string purchaseCodeField;
        
        private customerRequirementTypeContractConditionsInfoIKZInfo iKZInfoField;
        
        private object itemField;
        
        private customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlanField;
        
        private BOInfoType bOInfoField;
        
        private kladrPlaceType2[] deliveryPlacesInfoField;
        
        private string deliveryTermField;
        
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
        public bool mustPublicDiscussion {
            get {
                return this.mustPublicDiscussionField;
            }
            set {
                this.mustPublicDiscussionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mustPublicDiscussionSpecified {
            get {
                return this.mustPublicDiscussionFieldSpecified;
            }
            set {
                this.mustPublicDiscussionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public publicDiscussionInfoType publicDiscussionInfo {
            get {
                return this.publicDiscussionInfoField;
            }
            set {
                this.publicDiscussionInfoField = value;
            }
        }

        /// <remarks/>
        public customerRequirementTypeContractConditionsInfoAdvancePaymentSum advancePaymentSum {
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
        public customerRequirementTypeContractConditionsInfoIKZInfo IKZInfo {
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
        public customerRequirementTypeContractConditionsInfoContractExecutionPaymentPlan contractExecutionPaymentPlan {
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
    }
}
