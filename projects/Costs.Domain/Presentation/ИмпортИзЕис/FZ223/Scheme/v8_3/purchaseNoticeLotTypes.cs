namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class templateStructureTabType {
        
        private long tabOrdinalField;
        
        private string tabNameField;
        
        private string fixedNameField;
        
        private templateStructureTabTypeSection[] sectionField;
        
        public long tabOrdinal {
            get {
                return this.tabOrdinalField;
            }
            set {
                this.tabOrdinalField = value;
            }
        }
        
        public string tabName {
            get {
                return this.tabNameField;
            }
            set {
                this.tabNameField = value;
            }
        }
        
        public string fixedName {
            get {
                return this.fixedNameField;
            }
            set {
                this.fixedNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("section")]
        public templateStructureTabTypeSection[] section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeEPDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZKDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAE94FZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOADataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOKDataType))]
    public partial class purchaseNoticeNonISBaseType : purchaseNoticeDataBaseType {
        
        private lotType[] lotsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lot", Namespace="http://zakupki.gov.ru/223fz/types/1", IsNullable=false)]
        public lotType[] lots {
            get {
                return this.lotsField;
            }
            set {
                this.lotsField = value;
            }
        }
    }

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
public partial class purchaseNoticeZPESMBODataType : purchaseNoticeNonISBaseType {
    
    private System.DateTime considerationFirstPartDateField;
    
    private bool considerationFirstPartDateFieldSpecified;
    
    private string considerationFirstPartPlaceField;
    
    private string considerationFirstPartOrderField;
    
    private System.DateTime considerationSecondPartDateField;
    
    private System.DateTime summingupDateField;
    
    private bool summingupDateFieldSpecified;
    
    private string summingupPlaceField;
    
    private System.DateTime submissionCloseDateTimeField;
    
    private bool submissionCloseDateTimeFieldSpecified;
    
    private System.DateTime publicationPlannedDateField;
    
    private bool publicationPlannedDateFieldSpecified;
    
    private documentRequirementType[] documentsRequirementField;
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime considerationFirstPartDate {
        get {
            return this.considerationFirstPartDateField;
        }
        set {
            this.considerationFirstPartDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool considerationFirstPartDateSpecified {
        get {
            return this.considerationFirstPartDateFieldSpecified;
        }
        set {
            this.considerationFirstPartDateFieldSpecified = value;
        }
    }
    
    public string considerationFirstPartPlace {
        get {
            return this.considerationFirstPartPlaceField;
        }
        set {
            this.considerationFirstPartPlaceField = value;
        }
    }
    
    public string considerationFirstPartOrder {
        get {
            return this.considerationFirstPartOrderField;
        }
        set {
            this.considerationFirstPartOrderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime considerationSecondPartDate {
        get {
            return this.considerationSecondPartDateField;
        }
        set {
            this.considerationSecondPartDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime summingupDate {
        get {
            return this.summingupDateField;
        }
        set {
            this.summingupDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool summingupDateSpecified {
        get {
            return this.summingupDateFieldSpecified;
        }
        set {
            this.summingupDateFieldSpecified = value;
        }
    }
    
    public string summingupPlace {
        get {
            return this.summingupPlaceField;
        }
        set {
            this.summingupPlaceField = value;
        }
    }
    
    public System.DateTime submissionCloseDateTime {
        get {
            return this.submissionCloseDateTimeField;
        }
        set {
            this.submissionCloseDateTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool submissionCloseDateTimeSpecified {
        get {
            return this.submissionCloseDateTimeFieldSpecified;
        }
        set {
            this.submissionCloseDateTimeFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime publicationPlannedDate {
        get {
            return this.publicationPlannedDateField;
        }
        set {
            this.publicationPlannedDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool publicationPlannedDateSpecified {
        get {
            return this.publicationPlannedDateFieldSpecified;
        }
        set {
            this.publicationPlannedDateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("documentsRequirement")]
    public documentRequirementType[] documentsRequirement {
        get {
            return this.documentsRequirementField;
        }
        set {
            this.documentsRequirementField = value;
        }
    }
}
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(lotTypeIS))]
    public partial class lotType {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private bool lotEditEnabledField;
        
        private lotTypeLotData lotDataField;
        
        private deliveryPlaceIndicationType deliveryPlaceIndicationField;
        
        private lotTypeJointLotData jointLotDataField;
        
        private planInfoType lotPlanInfoField;
        
        private bool cancelledField;
        
        private lotCancellationInfoType cancellationField;
        
        private lotCriteriaType[] criteriaField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
        
        public bool lotEditEnabled {
            get {
                return this.lotEditEnabledField;
            }
            set {
                this.lotEditEnabledField = value;
            }
        }
        
        public lotTypeLotData lotData {
            get {
                return this.lotDataField;
            }
            set {
                this.lotDataField = value;
            }
        }
        
        public deliveryPlaceIndicationType deliveryPlaceIndication {
            get {
                return this.deliveryPlaceIndicationField;
            }
            set {
                this.deliveryPlaceIndicationField = value;
            }
        }
        
        public lotTypeJointLotData jointLotData {
            get {
                return this.jointLotDataField;
            }
            set {
                this.jointLotDataField = value;
            }
        }
        
        public planInfoType lotPlanInfo {
            get {
                return this.lotPlanInfoField;
            }
            set {
                this.lotPlanInfoField = value;
            }
        }
        
        public bool cancelled {
            get {
                return this.cancelledField;
            }
            set {
                this.cancelledField = value;
            }
        }
        
        public lotCancellationInfoType cancellation {
            get {
                return this.cancellationField;
            }
            set {
                this.cancellationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lotCriteria", IsNullable=false)]
        public lotCriteriaType[] criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
    }

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
public partial class lotTypeLotData {
    
    private string subjectField;
    
    private object[] itemsField;
    
    private ItemsChoiceType3[] itemsElementNameField;
    
    private string orderPricingField;
    
    private deliveryPlaceType deliveryPlaceField;
    
    private lotItemListType lotItemsField;
    
    private bool forSmallOrMiddleField;
    
    private bool forSmallOrMiddleFieldSpecified;
    
    private bool excludePurchaseFromPlanField;
    
    private bool excludePurchaseFromPlanFieldSpecified;
    
    private bool subcontractorsRequirementField;
    
    private bool subcontractorsRequirementFieldSpecified;
    
    private bool ignoredPurchaseField;
    
    private bool ignoredPurchaseFieldSpecified;
    
    private purchaseCategory purchaseCategoryField;
    
    private bool centralizedField;
    
    private bool centralizedFieldSpecified;
    
    private string purchaseDescriptionField;
    
    private bool applicationSupplyNeededField;
    
    private bool applicationSupplyNeededFieldSpecified;
    
    private decimal applicationSupplySummField;
    
    private bool applicationSupplySummFieldSpecified;
    
    private currencyType applicationSupplyCurrencyField;
    
    private string applicationSupplyExtraField;
    
    private string majorContractConditionsField;
    
    private bool antimonopolyDecisionTakenField;
    
    private bool antimonopolyDecisionTakenFieldSpecified;
    
    public string subject {
        get {
            return this.subjectField;
        }
        set {
            this.subjectField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("commodityPrice", typeof(decimal))]
    [System.Xml.Serialization.XmlElementAttribute("commodityPriceRub", typeof(decimal))]
    [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
    [System.Xml.Serialization.XmlElementAttribute("exchangeInfo", typeof(lotTypeLotDataExchangeInfo))]
    [System.Xml.Serialization.XmlElementAttribute("initialSum", typeof(decimal))]
    [System.Xml.Serialization.XmlElementAttribute("initialSumInfo", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("maxContractPrice", typeof(decimal))]
    [System.Xml.Serialization.XmlElementAttribute("maxContractPriceRub", typeof(decimal))]
    [System.Xml.Serialization.XmlElementAttribute("priceFormula", typeof(string))]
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
    
    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemsChoiceType3[] ItemsElementName {
        get {
            return this.itemsElementNameField;
        }
        set {
            this.itemsElementNameField = value;
        }
    }
    
    public string orderPricing {
        get {
            return this.orderPricingField;
        }
        set {
            this.orderPricingField = value;
        }
    }
    
    public deliveryPlaceType deliveryPlace {
        get {
            return this.deliveryPlaceField;
        }
        set {
            this.deliveryPlaceField = value;
        }
    }
    
    public lotItemListType lotItems {
        get {
            return this.lotItemsField;
        }
        set {
            this.lotItemsField = value;
        }
    }
    
    public bool forSmallOrMiddle {
        get {
            return this.forSmallOrMiddleField;
        }
        set {
            this.forSmallOrMiddleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool forSmallOrMiddleSpecified {
        get {
            return this.forSmallOrMiddleFieldSpecified;
        }
        set {
            this.forSmallOrMiddleFieldSpecified = value;
        }
    }
    
    public bool excludePurchaseFromPlan {
        get {
            return this.excludePurchaseFromPlanField;
        }
        set {
            this.excludePurchaseFromPlanField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool excludePurchaseFromPlanSpecified {
        get {
            return this.excludePurchaseFromPlanFieldSpecified;
        }
        set {
            this.excludePurchaseFromPlanFieldSpecified = value;
        }
    }
    
    public bool subcontractorsRequirement {
        get {
            return this.subcontractorsRequirementField;
        }
        set {
            this.subcontractorsRequirementField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool subcontractorsRequirementSpecified {
        get {
            return this.subcontractorsRequirementFieldSpecified;
        }
        set {
            this.subcontractorsRequirementFieldSpecified = value;
        }
    }
    
    public bool ignoredPurchase {
        get {
            return this.ignoredPurchaseField;
        }
        set {
            this.ignoredPurchaseField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ignoredPurchaseSpecified {
        get {
            return this.ignoredPurchaseFieldSpecified;
        }
        set {
            this.ignoredPurchaseFieldSpecified = value;
        }
    }
    
    public purchaseCategory purchaseCategory {
        get {
            return this.purchaseCategoryField;
        }
        set {
            this.purchaseCategoryField = value;
        }
    }
    
    public bool centralized {
        get {
            return this.centralizedField;
        }
        set {
            this.centralizedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool centralizedSpecified {
        get {
            return this.centralizedFieldSpecified;
        }
        set {
            this.centralizedFieldSpecified = value;
        }
    }
    
    public string purchaseDescription {
        get {
            return this.purchaseDescriptionField;
        }
        set {
            this.purchaseDescriptionField = value;
        }
    }
    
    public bool applicationSupplyNeeded {
        get {
            return this.applicationSupplyNeededField;
        }
        set {
            this.applicationSupplyNeededField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool applicationSupplyNeededSpecified {
        get {
            return this.applicationSupplyNeededFieldSpecified;
        }
        set {
            this.applicationSupplyNeededFieldSpecified = value;
        }
    }
    
    public decimal applicationSupplySumm {
        get {
            return this.applicationSupplySummField;
        }
        set {
            this.applicationSupplySummField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool applicationSupplySummSpecified {
        get {
            return this.applicationSupplySummFieldSpecified;
        }
        set {
            this.applicationSupplySummFieldSpecified = value;
        }
    }
    
    public currencyType applicationSupplyCurrency {
        get {
            return this.applicationSupplyCurrencyField;
        }
        set {
            this.applicationSupplyCurrencyField = value;
        }
    }
    
    public string applicationSupplyExtra {
        get {
            return this.applicationSupplyExtraField;
        }
        set {
            this.applicationSupplyExtraField = value;
        }
    }
    
    public string majorContractConditions {
        get {
            return this.majorContractConditionsField;
        }
        set {
            this.majorContractConditionsField = value;
        }
    }
    
    public bool antimonopolyDecisionTaken {
        get {
            return this.antimonopolyDecisionTakenField;
        }
        set {
            this.antimonopolyDecisionTakenField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool antimonopolyDecisionTakenSpecified {
        get {
            return this.antimonopolyDecisionTakenFieldSpecified;
        }
        set {
            this.antimonopolyDecisionTakenFieldSpecified = value;
        }
    }
}

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class deliveryPlaceType {
        
        private string stateField;
        
        private string regionField;
        
        private string regionOkatoField;
        
        private string addressField;
        
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
        
        public string regionOkato {
            get {
                return this.regionOkatoField;
            }
            set {
                this.regionOkatoField = value;
            }
        }
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class lotItemListType {
        
        private bool newCodesField;
        
        private bool newCodesFieldSpecified;
        
        private lotItemType[] lotItemField;
        
        public bool newCodes {
            get {
                return this.newCodesField;
            }
            set {
                this.newCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool newCodesSpecified {
            get {
                return this.newCodesFieldSpecified;
            }
            set {
                this.newCodesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lotItem")]
        public lotItemType[] lotItem {
            get {
                return this.lotItemField;
            }
            set {
                this.lotItemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class lotItemType {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private object itemField;
        
        private object item1Field;
        
        private okeiProductType okeiField;
        
        private decimal qtyField;
        
        private string additionalInfoField;
        
        private deliveryPlaceType deliveryPlaceField;
        
        private decimal commodityItemPriceField;
        
        private bool commodityItemPriceFieldSpecified;
        
        private decimal commodityItemPriceRubField;
        
        private bool commodityItemPriceRubFieldSpecified;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("okdp", typeof(okdpProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okpd2", typeof(okpd2ProductType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("okved", typeof(okvedProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okved2", typeof(okved2ProductType))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        public okeiProductType okei {
            get {
                return this.okeiField;
            }
            set {
                this.okeiField = value;
            }
        }
        
        public decimal qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
        
        public deliveryPlaceType deliveryPlace {
            get {
                return this.deliveryPlaceField;
            }
            set {
                this.deliveryPlaceField = value;
            }
        }
        
        public decimal commodityItemPrice {
            get {
                return this.commodityItemPriceField;
            }
            set {
                this.commodityItemPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool commodityItemPriceSpecified {
            get {
                return this.commodityItemPriceFieldSpecified;
            }
            set {
                this.commodityItemPriceFieldSpecified = value;
            }
        }
        
        public decimal commodityItemPriceRub {
            get {
                return this.commodityItemPriceRubField;
            }
            set {
                this.commodityItemPriceRubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool commodityItemPriceRubSpecified {
            get {
                return this.commodityItemPriceRubFieldSpecified;
            }
            set {
                this.commodityItemPriceRubFieldSpecified = value;
            }
        }
    }
}
