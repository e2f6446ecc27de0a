namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(lotCustomerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(lotCustomerShortType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public abstract class lotCustomerBaseType {
        
        private string additionalInfoField;
        
        private deliveryPlaceIndicationType deliveryPlaceIndicationField;
        
        private bool deliveryPlaceIndicationFieldSpecified;
        
        private bool lotCustomerEditEnabledField;
        
        private lotCustomerBaseTypeLotCustomerData lotCustomerDataField;
        
        private planInfoType lotPlanInfoField;
        
        private noticeExtendBlockFieldType[] extendFieldsField;

        /// <remarks/>
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }

        /// <remarks/>
        public deliveryPlaceIndicationType deliveryPlaceIndication {
            get {
                return this.deliveryPlaceIndicationField;
            }
            set {
                this.deliveryPlaceIndicationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryPlaceIndicationSpecified {
            get {
                return this.deliveryPlaceIndicationFieldSpecified;
            }
            set {
                this.deliveryPlaceIndicationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool lotCustomerEditEnabled {
            get {
                return this.lotCustomerEditEnabledField;
            }
            set {
                this.lotCustomerEditEnabledField = value;
            }
        }

        /// <remarks/>
        public lotCustomerBaseTypeLotCustomerData lotCustomerData {
            get {
                return this.lotCustomerDataField;
            }
            set {
                this.lotCustomerDataField = value;
            }
        }

        /// <remarks/>
        public planInfoType lotPlanInfo {
            get {
                return this.lotPlanInfoField;
            }
            set {
                this.lotPlanInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("noticeExtendField", IsNullable=false)]
        public noticeExtendBlockFieldType[] extendFields {
            get {
                return this.extendFieldsField;
            }
            set {
                this.extendFieldsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class lotCustomerBaseTypeLotCustomerData {
        
        private currencyType currencyField;
        
        private lotCustomerBaseTypeLotCustomerDataExchangeInfo exchangeInfoField;
        
        private object[] itemsField;
        
        private ItemsChoiceType4[] itemsElementNameField;
        
        private bool excludePurchaseFromPlanField;
        
        private bool excludePurchaseFromPlanFieldSpecified;
        
        private string orderPricingField;
        
        private deliveryPlaceType deliveryPlaceField;
        
        private lotItemListType lotItemsField;
        
        private bool notInLaw223Field;
        
        private bool notInLaw223FieldSpecified;

        /// <remarks/>
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }

        /// <remarks/>
        public lotCustomerBaseTypeLotCustomerDataExchangeInfo exchangeInfo {
            get {
                return this.exchangeInfoField;
            }
            set {
                this.exchangeInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("initialSum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("maxContractPrice", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("maxContractPriceRub", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("price", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("priceFormula", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("priceRub", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("startingContractPriceRub", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType4[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }

        /// <remarks/>
        public bool excludePurchaseFromPlan {
            get {
                return this.excludePurchaseFromPlanField;
            }
            set {
                this.excludePurchaseFromPlanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool excludePurchaseFromPlanSpecified {
            get {
                return this.excludePurchaseFromPlanFieldSpecified;
            }
            set {
                this.excludePurchaseFromPlanFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string orderPricing {
            get {
                return this.orderPricingField;
            }
            set {
                this.orderPricingField = value;
            }
        }

        /// <remarks/>
        public deliveryPlaceType deliveryPlace {
            get {
                return this.deliveryPlaceField;
            }
            set {
                this.deliveryPlaceField = value;
            }
        }

        /// <remarks/>
        public lotItemListType lotItems {
            get {
                return this.lotItemsField;
            }
            set {
                this.lotItemsField = value;
            }
        }
        
        /// <remarks/>
        public bool notInLaw223 {
            get {
                return this.notInLaw223Field;
            }
            set {
                this.notInLaw223Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notInLaw223Specified {
            get {
                return this.notInLaw223FieldSpecified;
            }
            set {
                this.notInLaw223FieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class planInfoType {
        
        private string planRegistrationNumberField;
        
        private string planGuidField;
        
        private long positionNumberField;
        
        private lotPlanPositionType lotPlanPositionField;
        
        private bool lotPlanPositionFieldSpecified;
        
        private string positionGuidField;
        
        private string contractSubjectField;

        /// <remarks/>
        public string planRegistrationNumber {
            get {
                return this.planRegistrationNumberField;
            }
            set {
                this.planRegistrationNumberField = value;
            }
        }

        /// <remarks/>
        public string planGuid {
            get {
                return this.planGuidField;
            }
            set {
                this.planGuidField = value;
            }
        }

        /// <remarks/>
        public long positionNumber {
            get {
                return this.positionNumberField;
            }
            set {
                this.positionNumberField = value;
            }
        }

        /// <remarks/>
        public lotPlanPositionType lotPlanPosition {
            get {
                return this.lotPlanPositionField;
            }
            set {
                this.lotPlanPositionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lotPlanPositionSpecified {
            get {
                return this.lotPlanPositionFieldSpecified;
            }
            set {
                this.lotPlanPositionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string positionGuid {
            get {
                return this.positionGuidField;
            }
            set {
                this.positionGuidField = value;
            }
        }

        /// <remarks/>
        public string contractSubject {
            get {
                return this.contractSubjectField;
            }
            set {
                this.contractSubjectField = value;
            }
        }
    }
}
