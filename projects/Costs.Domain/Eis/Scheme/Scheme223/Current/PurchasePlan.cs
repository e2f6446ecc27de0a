namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public class innovationPlanDataItemType : basePlanDataItemType
    {
        private bool ignoredPurchaseField;

        private bool ignoredPurchaseFieldSpecified;

        private long purchaseCategoryField;

        private bool purchaseCategoryFieldSpecified;

        private decimal maximumContractPriceField;

        private bool maximumContractPriceFieldSpecified;

        private currencyType currencyField;

        private decimal exchangeRateField;

        private bool exchangeRateFieldSpecified;

        private System.DateTime exchangeRateDateField;

        private bool exchangeRateDateFieldSpecified;

        private decimal maximumContractPriceRubField;

        private bool maximumContractPriceRubFieldSpecified;

        private string orderPricingField;

        private int purchasePeriodYearField;

        private innovationPlanDataItemRowType[] innovationPlanDataItemRowsField;

        private bool innovationEquivalentField;

        private bool innovationEquivalentFieldSpecified;

        private bool hidePurchasePlanItemField;

        public innovationPlanDataItemType()
        {
            this.hidePurchasePlanItemField = ((bool)(false));
        }

        public bool ignoredPurchase
        {
            get
            {
                return this.ignoredPurchaseField;
            }
            set
            {
                this.ignoredPurchaseField = value;
            }
        }
        
        [XmlIgnore()]
        public bool ignoredPurchaseSpecified
        {
            get
            {
                return this.ignoredPurchaseFieldSpecified;
            }
            set
            {
                this.ignoredPurchaseFieldSpecified = value;
            }
        }
        
        public long purchaseCategory
        {
            get
            {
                return this.purchaseCategoryField;
            }
            set
            {
                this.purchaseCategoryField = value;
            }
        }
        
        [XmlIgnore()]
        public bool purchaseCategorySpecified
        {
            get
            {
                return this.purchaseCategoryFieldSpecified;
            }
            set
            {
                this.purchaseCategoryFieldSpecified = value;
            }
        }
        
        public decimal maximumContractPrice
        {
            get
            {
                return this.maximumContractPriceField;
            }
            set
            {
                this.maximumContractPriceField = value;
            }
        }
        
        [XmlIgnore()]
        public bool maximumContractPriceSpecified
        {
            get
            {
                return this.maximumContractPriceFieldSpecified;
            }
            set
            {
                this.maximumContractPriceFieldSpecified = value;
            }
        }
        
        public currencyType currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }
        
        public decimal exchangeRate
        {
            get
            {
                return this.exchangeRateField;
            }
            set
            {
                this.exchangeRateField = value;
            }
        }
        
        [XmlIgnore()]
        public bool exchangeRateSpecified
        {
            get
            {
                return this.exchangeRateFieldSpecified;
            }
            set
            {
                this.exchangeRateFieldSpecified = value;
            }
        }
        
        [XmlElement(DataType="date")]
        public System.DateTime exchangeRateDate
        {
            get
            {
                return this.exchangeRateDateField;
            }
            set
            {
                this.exchangeRateDateField = value;
            }
        }
        
        [XmlIgnore()]
        public bool exchangeRateDateSpecified
        {
            get
            {
                return this.exchangeRateDateFieldSpecified;
            }
            set
            {
                this.exchangeRateDateFieldSpecified = value;
            }
        }
        
        public decimal maximumContractPriceRub
        {
            get
            {
                return this.maximumContractPriceRubField;
            }
            set
            {
                this.maximumContractPriceRubField = value;
            }
        }
        
        [XmlIgnore()]
        public bool maximumContractPriceRubSpecified
        {
            get
            {
                return this.maximumContractPriceRubFieldSpecified;
            }
            set
            {
                this.maximumContractPriceRubFieldSpecified = value;
            }
        }
        
        public string orderPricing
        {
            get
            {
                return this.orderPricingField;
            }
            set
            {
                this.orderPricingField = value;
            }
        }
        
        public int purchasePeriodYear
        {
            get
            {
                return this.purchasePeriodYearField;
            }
            set
            {
                this.purchasePeriodYearField = value;
            }
        }
        
        [XmlArrayItem("innovationPlanRowItem", IsNullable=false)]
        public innovationPlanDataItemRowType[] innovationPlanDataItemRows
        {
            get
            {
                return this.innovationPlanDataItemRowsField;
            }
            set
            {
                this.innovationPlanDataItemRowsField = value;
            }
        }
        
        public bool innovationEquivalent
        {
            get
            {
                return this.innovationEquivalentField;
            }
            set
            {
                this.innovationEquivalentField = value;
            }
        }
        
        [XmlIgnore()]
        public bool innovationEquivalentSpecified
        {
            get
            {
                return this.innovationEquivalentFieldSpecified;
            }
            set
            {
                this.innovationEquivalentFieldSpecified = value;
            }
        }
        
        [DefaultValue(false)]
        public bool hidePurchasePlanItem
        {
            get
            {
                return this.hidePurchasePlanItemField;
            }
            set
            {
                this.hidePurchasePlanItemField = value;
            }
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public class innovationPlanDataItemRowType : basePlanDataItemRowType
    {
        
        private object itemField;

        private object item1Field;

        [XmlElement("okdp", typeof(okdpProductType))]
        [XmlElement("okpd2", typeof(okpd2ProductType))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [XmlElement("okved", typeof(okvedProductType))]
        [XmlElement("okved2", typeof(okved2ProductType))]
        public object Item1
        {
            get
            {
                return this.item1Field;
            }
            set
            {
                this.item1Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [Serializable]
    [XmlInclude(typeof(innovationPlanDataItemRowType))]
    [XmlInclude(typeof(purchasePlanDataItemRowType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public abstract class basePlanDataItemRowType
    {
        private string guidField;
        private int ordinalNumberField;
        private string additionalInfoField;

        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        public int ordinalNumber
        {
            get
            {
                return this.ordinalNumberField;
            }
            set
            {
                this.ordinalNumberField = value;
            }
        }

        public string additionalInfo
        {
            get
            {
                return this.additionalInfoField;
            }
            set
            {
                this.additionalInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public class purchasePlanDataItemRowType : basePlanDataItemRowType
    {
        
        private object itemField;

        private object item1Field;

        private string okatoField;

        private string regionField;

        private bool impossibleToDetermineAttrField;

        private bool impossibleToDetermineAttrFieldSpecified;

        private okeiProductType okeiField;

        private decimal qtyField;

        private purchaseType typeObjectPurchaseField;

        private bool typeObjectPurchaseFieldSpecified;

        [XmlElement("okdp", typeof(okdpProductType))]
        [XmlElement("okpd2", typeof(okpd2ProductType))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [XmlElement("okved", typeof(okvedProductType))]
        [XmlElement("okved2", typeof(okved2ProductType))]
        public object Item1
        {
            get
            {
                return this.item1Field;
            }
            set
            {
                this.item1Field = value;
            }
        }

        public string okato
        {
            get
            {
                return this.okatoField;
            }
            set
            {
                this.okatoField = value;
            }
        }

        public string region
        {
            get
            {
                return this.regionField;
            }
            set
            {
                this.regionField = value;
            }
        }

        public bool impossibleToDetermineAttr
        {
            get
            {
                return this.impossibleToDetermineAttrField;
            }
            set
            {
                this.impossibleToDetermineAttrField = value;
            }
        }

        [XmlIgnore()]
        public bool impossibleToDetermineAttrSpecified
        {
            get
            {
                return this.impossibleToDetermineAttrFieldSpecified;
            }
            set
            {
                this.impossibleToDetermineAttrFieldSpecified = value;
            }
        }

        public okeiProductType okei
        {
            get
            {
                return this.okeiField;
            }
            set
            {
                this.okeiField = value;
            }
        }

        public decimal qty
        {
            get
            {
                return this.qtyField;
            }
            set
            {
                this.qtyField = value;
            }
        }

        public purchaseType typeObjectPurchase
        {
            get
            {
                return this.typeObjectPurchaseField;
            }
            set
            {
                this.typeObjectPurchaseField = value;
            }
        }
        
        [XmlIgnore()]
        public bool typeObjectPurchaseSpecified
        {
            get
            {
                return this.typeObjectPurchaseFieldSpecified;
            }
            set
            {
                this.typeObjectPurchaseFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [Serializable]
    [XmlInclude(typeof(innovationPlanDataItemType))]
    [XmlInclude(typeof(purchasePlanDataItemType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public abstract class basePlanDataItemType
    {
        
        private string guidField;

        private long idField;

        private bool idFieldSpecified;

        private int ordinalNumberField;

        private string contractSubjectField;

        private customerInfoType planItemCustomerField;

        private customerInfoType blockedCustomerField;

        private string minimumRequirementsField;

        private System.DateTime contractEndDateField;

        private bool contractEndDateFieldSpecified;

        private string additionalInfoField;

        private string modificationDescriptionField;

        private purchasePlanItemStatusType statusField;

        private bool statusFieldSpecified;

        private bool isPurchasePlacedField;

        private bool isPurchasePlacedFieldSpecified;

        private bool changedGWSAndDatesField;

        private bool changedGWSAndDatesFieldSpecified;

        private bool changedNMSKMoreTenPercentField;

        private bool changedNMSKMoreTenPercentFieldSpecified;

        private bool otherChangesField;

        private bool otherChangesFieldSpecified;

        private purchasePlanItemCheckResultType checkResultField;

        private bool checkResultFieldSpecified;

        private string errorMessagesField;

        private cancellationReasonType cancellationReasonField;

        private bool cancellationReasonFieldSpecified;

        private bool longTermField;

        private bool sharedField;

        private bool sharedFieldSpecified;

        private basePlanDataItemTypeInitialPositionData initialPositionDataField;

        private longTermVolumeType longTermVolumesField;

        private longTermVolumeType longTermSMBVolumesField;

        private string parentIdField;

        private bool purchaseSuspendedField;

        private bool purchaseSuspendedFieldSpecified;

        public basePlanDataItemType()
        {
            this.longTermField = ((bool)(false));
        }

        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlIgnore()]
        public bool idSpecified
        {
            get
            {
                return this.idFieldSpecified;
            }
            set
            {
                this.idFieldSpecified = value;
            }
        }

        public int ordinalNumber
        {
            get
            {
                return this.ordinalNumberField;
            }
            set
            {
                this.ordinalNumberField = value;
            }
        }

        public string contractSubject
        {
            get
            {
                return this.contractSubjectField;
            }
            set
            {
                this.contractSubjectField = value;
            }
        }

        public customerInfoType planItemCustomer
        {
            get
            {
                return this.planItemCustomerField;
            }
            set
            {
                this.planItemCustomerField = value;
            }
        }

        public customerInfoType blockedCustomer
        {
            get
            {
                return this.blockedCustomerField;
            }
            set
            {
                this.blockedCustomerField = value;
            }
        }

        public string minimumRequirements
        {
            get
            {
                return this.minimumRequirementsField;
            }
            set
            {
                this.minimumRequirementsField = value;
            }
        }

        [XmlElement(DataType="date")]
        public System.DateTime contractEndDate
        {
            get
            {
                return this.contractEndDateField;
            }
            set
            {
                this.contractEndDateField = value;
            }
        }

        [XmlIgnore()]
        public bool contractEndDateSpecified
        {
            get
            {
                return this.contractEndDateFieldSpecified;
            }
            set
            {
                this.contractEndDateFieldSpecified = value;
            }
        }

        public string additionalInfo
        {
            get
            {
                return this.additionalInfoField;
            }
            set
            {
                this.additionalInfoField = value;
            }
        }

        public string modificationDescription
        {
            get
            {
                return this.modificationDescriptionField;
            }
            set
            {
                this.modificationDescriptionField = value;
            }
        }

        public purchasePlanItemStatusType status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [XmlIgnore()]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }

        public bool isPurchasePlaced
        {
            get
            {
                return this.isPurchasePlacedField;
            }
            set
            {
                this.isPurchasePlacedField = value;
            }
        }

        [XmlIgnore()]
        public bool isPurchasePlacedSpecified
        {
            get
            {
                return this.isPurchasePlacedFieldSpecified;
            }
            set
            {
                this.isPurchasePlacedFieldSpecified = value;
            }
        }

        public bool changedGWSAndDates
        {
            get
            {
                return this.changedGWSAndDatesField;
            }
            set
            {
                this.changedGWSAndDatesField = value;
            }
        }

        [XmlIgnore()]
        public bool changedGWSAndDatesSpecified
        {
            get
            {
                return this.changedGWSAndDatesFieldSpecified;
            }
            set
            {
                this.changedGWSAndDatesFieldSpecified = value;
            }
        }

        public bool changedNMSKMoreTenPercent
        {
            get
            {
                return this.changedNMSKMoreTenPercentField;
            }
            set
            {
                this.changedNMSKMoreTenPercentField = value;
            }
        }

        [XmlIgnore()]
        public bool changedNMSKMoreTenPercentSpecified
        {
            get
            {
                return this.changedNMSKMoreTenPercentFieldSpecified;
            }
            set
            {
                this.changedNMSKMoreTenPercentFieldSpecified = value;
            }
        }

        public bool otherChanges
        {
            get
            {
                return this.otherChangesField;
            }
            set
            {
                this.otherChangesField = value;
            }
        }

        [XmlIgnore()]
        public bool otherChangesSpecified
        {
            get
            {
                return this.otherChangesFieldSpecified;
            }
            set
            {
                this.otherChangesFieldSpecified = value;
            }
        }

        public purchasePlanItemCheckResultType checkResult
        {
            get
            {
                return this.checkResultField;
            }
            set
            {
                this.checkResultField = value;
            }
        }

        [XmlIgnore()]
        public bool checkResultSpecified
        {
            get
            {
                return this.checkResultFieldSpecified;
            }
            set
            {
                this.checkResultFieldSpecified = value;
            }
        }

        public string errorMessages
        {
            get
            {
                return this.errorMessagesField;
            }
            set
            {
                this.errorMessagesField = value;
            }
        }

        public cancellationReasonType cancellationReason
        {
            get
            {
                return this.cancellationReasonField;
            }
            set
            {
                this.cancellationReasonField = value;
            }
        }

        [XmlIgnore()]
        public bool cancellationReasonSpecified
        {
            get
            {
                return this.cancellationReasonFieldSpecified;
            }
            set
            {
                this.cancellationReasonFieldSpecified = value;
            }
        }

        [DefaultValue(false)]
        public bool longTerm
        {
            get
            {
                return this.longTermField;
            }
            set
            {
                this.longTermField = value;
            }
        }

        public bool shared
        {
            get
            {
                return this.sharedField;
            }
            set
            {
                this.sharedField = value;
            }
        }

        [XmlIgnore()]
        public bool sharedSpecified
        {
            get
            {
                return this.sharedFieldSpecified;
            }
            set
            {
                this.sharedFieldSpecified = value;
            }
        }

        public basePlanDataItemTypeInitialPositionData initialPositionData
        {
            get
            {
                return this.initialPositionDataField;
            }
            set
            {
                this.initialPositionDataField = value;
            }
        }

        public longTermVolumeType longTermVolumes
        {
            get
            {
                return this.longTermVolumesField;
            }
            set
            {
                this.longTermVolumesField = value;
            }
        }

        public longTermVolumeType longTermSMBVolumes
        {
            get
            {
                return this.longTermSMBVolumesField;
            }
            set
            {
                this.longTermSMBVolumesField = value;
            }
        }

        public string parentId
        {
            get
            {
                return this.parentIdField;
            }
            set
            {
                this.parentIdField = value;
            }
        }

        public bool purchaseSuspended
        {
            get
            {
                return this.purchaseSuspendedField;
            }
            set
            {
                this.purchaseSuspendedField = value;
            }
        }

        [XmlIgnore()]
        public bool purchaseSuspendedSpecified
        {
            get
            {
                return this.purchaseSuspendedFieldSpecified;
            }
            set
            {
                this.purchaseSuspendedFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public class longTermVolumeType
    {
        private longTermVolumeDetailType[] detailsField;

        private decimal volumeField;

        private bool volumeFieldSpecified;

        private decimal volumeRubField;

        private bool volumeRubFieldSpecified;

        private currencyType currencyField;

        private decimal exchangeRateField;

        private bool exchangeRateFieldSpecified;

        private System.DateTime exchangeRateDateField;

        private bool exchangeRateDateFieldSpecified;

        [XmlArrayItem("longTermVolumeDetail", IsNullable=false)]
        public longTermVolumeDetailType[] details
        {
            get
            {
                return this.detailsField;
            }
            set
            {
                this.detailsField = value;
            }
        }

        public decimal volume
        {
            get
            {
                return this.volumeField;
            }
            set
            {
                this.volumeField = value;
            }
        }

        [XmlIgnore()]
        public bool volumeSpecified
        {
            get
            {
                return this.volumeFieldSpecified;
            }
            set
            {
                this.volumeFieldSpecified = value;
            }
        }

        public decimal volumeRub
        {
            get
            {
                return this.volumeRubField;
            }
            set
            {
                this.volumeRubField = value;
            }
        }

        [XmlIgnore()]
        public bool volumeRubSpecified
        {
            get
            {
                return this.volumeRubFieldSpecified;
            }
            set
            {
                this.volumeRubFieldSpecified = value;
            }
        }

        public currencyType currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        public decimal exchangeRate
        {
            get
            {
                return this.exchangeRateField;
            }
            set
            {
                this.exchangeRateField = value;
            }
        }

        [XmlIgnore()]
        public bool exchangeRateSpecified
        {
            get
            {
                return this.exchangeRateFieldSpecified;
            }
            set
            {
                this.exchangeRateFieldSpecified = value;
            }
        }

        [XmlElement(DataType="date")]
        public System.DateTime exchangeRateDate
        {
            get
            {
                return this.exchangeRateDateField;
            }
            set
            {
                this.exchangeRateDateField = value;
            }
        }

        [XmlIgnore()]
        public bool exchangeRateDateSpecified
        {
            get
            {
                return this.exchangeRateDateFieldSpecified;
            }
            set
            {
                this.exchangeRateDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public class longTermVolumeDetailType
    {
        private int yearField;

        private decimal summField;

        private bool summFieldSpecified;

        private decimal summRubField;

        private bool summRubFieldSpecified;

        public int year
        {
            get
            {
                return this.yearField;
            }
            set
            {
                this.yearField = value;
            }
        }

        public decimal summ
        {
            get
            {
                return this.summField;
            }
            set
            {
                this.summField = value;
            }
        }

        [XmlIgnore()]
        public bool summSpecified
        {
            get
            {
                return this.summFieldSpecified;
            }
            set
            {
                this.summFieldSpecified = value;
            }
        }

        public decimal summRub
        {
            get
            {
                return this.summRubField;
            }
            set
            {
                this.summRubField = value;
            }
        }

        [XmlIgnore()]
        public bool summRubSpecified
        {
            get
            {
                return this.summRubFieldSpecified;
            }
            set
            {
                this.summRubFieldSpecified = value;
            }
        }
    }
}
