using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
// Этот исходный код был автоматически создан с помощью xsd, Версия=4.0.30319.33440.

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public class innovationPlanDataItemType : basePlanDataItemType {
        
        private string parentIdField;
        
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
        
        public string parentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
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
        
        [XmlIgnoreAttribute()]
        public bool ignoredPurchaseSpecified {
            get {
                return this.ignoredPurchaseFieldSpecified;
            }
            set {
                this.ignoredPurchaseFieldSpecified = value;
            }
        }
        
        public long purchaseCategory {
            get {
                return this.purchaseCategoryField;
            }
            set {
                this.purchaseCategoryField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool purchaseCategorySpecified {
            get {
                return this.purchaseCategoryFieldSpecified;
            }
            set {
                this.purchaseCategoryFieldSpecified = value;
            }
        }
        
        public decimal maximumContractPrice {
            get {
                return this.maximumContractPriceField;
            }
            set {
                this.maximumContractPriceField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool maximumContractPriceSpecified {
            get {
                return this.maximumContractPriceFieldSpecified;
            }
            set {
                this.maximumContractPriceFieldSpecified = value;
            }
        }
        
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public decimal exchangeRate {
            get {
                return this.exchangeRateField;
            }
            set {
                this.exchangeRateField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool exchangeRateSpecified {
            get {
                return this.exchangeRateFieldSpecified;
            }
            set {
                this.exchangeRateFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(DataType="date")]
        public System.DateTime exchangeRateDate {
            get {
                return this.exchangeRateDateField;
            }
            set {
                this.exchangeRateDateField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool exchangeRateDateSpecified {
            get {
                return this.exchangeRateDateFieldSpecified;
            }
            set {
                this.exchangeRateDateFieldSpecified = value;
            }
        }
        
        public decimal maximumContractPriceRub {
            get {
                return this.maximumContractPriceRubField;
            }
            set {
                this.maximumContractPriceRubField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool maximumContractPriceRubSpecified {
            get {
                return this.maximumContractPriceRubFieldSpecified;
            }
            set {
                this.maximumContractPriceRubFieldSpecified = value;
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
        
        public int purchasePeriodYear {
            get {
                return this.purchasePeriodYearField;
            }
            set {
                this.purchasePeriodYearField = value;
            }
        }
        
        [XmlArrayItemAttribute("innovationPlanRowItem", IsNullable=false)]
        public innovationPlanDataItemRowType[] innovationPlanDataItemRows {
            get {
                return this.innovationPlanDataItemRowsField;
            }
            set {
                this.innovationPlanDataItemRowsField = value;
            }
        }
        
        public bool innovationEquivalent {
            get {
                return this.innovationEquivalentField;
            }
            set {
                this.innovationEquivalentField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool innovationEquivalentSpecified {
            get {
                return this.innovationEquivalentFieldSpecified;
            }
            set {
                this.innovationEquivalentFieldSpecified = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public class innovationPlanDataItemRowType : basePlanDataItemRowType {
        
        private object itemField;
        
        private object item1Field;
        
        [XmlElementAttribute("okdp", typeof(okdpProductType))]
        [XmlElementAttribute("okpd2", typeof(okpd2ProductType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [XmlElementAttribute("okved", typeof(okvedProductType))]
        [XmlElementAttribute("okved2", typeof(okved2ProductType))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
    }

    [XmlIncludeAttribute(typeof(innovationPlanDataItemRowType))]
    [XmlIncludeAttribute(typeof(purchasePlanDataItemRowType))]
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public abstract class basePlanDataItemRowType {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string additionalInfoField;
        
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
        
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public class purchasePlanDataItemRowType : basePlanDataItemRowType {
        
        private object itemField;
        
        private object item1Field;
        
        private string okatoField;
        
        private string regionField;
        
        private okeiProductType okeiField;
        
        private decimal qtyField;
        
        [XmlElementAttribute("okdp", typeof(okdpProductType))]
        [XmlElementAttribute("okpd2", typeof(okpd2ProductType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [XmlElementAttribute("okved", typeof(okvedProductType))]
        [XmlElementAttribute("okved2", typeof(okved2ProductType))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        public string okato {
            get {
                return this.okatoField;
            }
            set {
                this.okatoField = value;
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
    }
    
    [XmlIncludeAttribute(typeof(innovationPlanDataItemType))]
    [XmlIncludeAttribute(typeof(purchasePlanDataItemType))]
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public abstract class basePlanDataItemType {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string contractSubjectField;
        
        private customerInfoType planItemCustomerField;

        private string minimumRequirementsField;
        
        private System.DateTime contractEndDateField;
        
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
        
        public basePlanDataItemType() {
            this.longTermField = false;
        }
        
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
        
        public string contractSubject {
            get {
                return this.contractSubjectField;
            }
            set {
                this.contractSubjectField = value;
            }
        }
        
        public customerInfoType planItemCustomer {
            get {
                return this.planItemCustomerField;
            }
            set {
                this.planItemCustomerField = value;
            }
        }

        public string minimumRequirements {
            get {
                return this.minimumRequirementsField;
            }
            set {
                this.minimumRequirementsField = value;
            }
        }
        
        [XmlElementAttribute(DataType="date")]
        public System.DateTime contractEndDate {
            get {
                return this.contractEndDateField;
            }
            set {
                this.contractEndDateField = value;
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
        
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
        public purchasePlanItemStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        public bool isPurchasePlaced {
            get {
                return this.isPurchasePlacedField;
            }
            set {
                this.isPurchasePlacedField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool isPurchasePlacedSpecified {
            get {
                return this.isPurchasePlacedFieldSpecified;
            }
            set {
                this.isPurchasePlacedFieldSpecified = value;
            }
        }
        
        public bool changedGWSAndDates {
            get {
                return this.changedGWSAndDatesField;
            }
            set {
                this.changedGWSAndDatesField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool changedGWSAndDatesSpecified {
            get {
                return this.changedGWSAndDatesFieldSpecified;
            }
            set {
                this.changedGWSAndDatesFieldSpecified = value;
            }
        }
        
        public bool changedNMSKMoreTenPercent {
            get {
                return this.changedNMSKMoreTenPercentField;
            }
            set {
                this.changedNMSKMoreTenPercentField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool changedNMSKMoreTenPercentSpecified {
            get {
                return this.changedNMSKMoreTenPercentFieldSpecified;
            }
            set {
                this.changedNMSKMoreTenPercentFieldSpecified = value;
            }
        }
        
        public bool otherChanges {
            get {
                return this.otherChangesField;
            }
            set {
                this.otherChangesField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool otherChangesSpecified {
            get {
                return this.otherChangesFieldSpecified;
            }
            set {
                this.otherChangesFieldSpecified = value;
            }
        }
        
        public purchasePlanItemCheckResultType checkResult {
            get {
                return this.checkResultField;
            }
            set {
                this.checkResultField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool checkResultSpecified {
            get {
                return this.checkResultFieldSpecified;
            }
            set {
                this.checkResultFieldSpecified = value;
            }
        }
        
        public string errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                this.errorMessagesField = value;
            }
        }
        
        public cancellationReasonType cancellationReason {
            get {
                return this.cancellationReasonField;
            }
            set {
                this.cancellationReasonField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool cancellationReasonSpecified {
            get {
                return this.cancellationReasonFieldSpecified;
            }
            set {
                this.cancellationReasonFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool longTerm {
            get {
                return this.longTermField;
            }
            set {
                this.longTermField = value;
            }
        }
        
        public bool shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool sharedSpecified {
            get {
                return this.sharedFieldSpecified;
            }
            set {
                this.sharedFieldSpecified = value;
            }
        }
        
        public basePlanDataItemTypeInitialPositionData initialPositionData {
            get {
                return this.initialPositionDataField;
            }
            set {
                this.initialPositionDataField = value;
            }
        }
        
        public longTermVolumeType longTermVolumes {
            get {
                return this.longTermVolumesField;
            }
            set {
                this.longTermVolumesField = value;
            }
        }
        
        public longTermVolumeType longTermSMBVolumes {
            get {
                return this.longTermSMBVolumesField;
            }
            set {
                this.longTermSMBVolumesField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public class longTermVolumeType {
        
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
        
        [XmlArrayItemAttribute("longTermVolumeDetail", IsNullable=false)]
        public longTermVolumeDetailType[] details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
        
        public decimal volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool volumeSpecified {
            get {
                return this.volumeFieldSpecified;
            }
            set {
                this.volumeFieldSpecified = value;
            }
        }
        
        public decimal volumeRub {
            get {
                return this.volumeRubField;
            }
            set {
                this.volumeRubField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool volumeRubSpecified {
            get {
                return this.volumeRubFieldSpecified;
            }
            set {
                this.volumeRubFieldSpecified = value;
            }
        }
        
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public decimal exchangeRate {
            get {
                return this.exchangeRateField;
            }
            set {
                this.exchangeRateField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool exchangeRateSpecified {
            get {
                return this.exchangeRateFieldSpecified;
            }
            set {
                this.exchangeRateFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(DataType="date")]
        public System.DateTime exchangeRateDate {
            get {
                return this.exchangeRateDateField;
            }
            set {
                this.exchangeRateDateField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool exchangeRateDateSpecified {
            get {
                return this.exchangeRateDateFieldSpecified;
            }
            set {
                this.exchangeRateDateFieldSpecified = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public class longTermVolumeDetailType {
        
        private int yearField;
        
        private decimal summField;
        
        private bool summFieldSpecified;
        
        private decimal summRubField;
        
        private bool summRubFieldSpecified;
        
        public int year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        public decimal summ {
            get {
                return this.summField;
            }
            set {
                this.summField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool summSpecified {
            get {
                return this.summFieldSpecified;
            }
            set {
                this.summFieldSpecified = value;
            }
        }
        
        public decimal summRub {
            get {
                return this.summRubField;
            }
            set {
                this.summRubField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool summRubSpecified {
            get {
                return this.summRubFieldSpecified;
            }
            set {
                this.summRubFieldSpecified = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1")]
    public class purchasePlanDataItemType : basePlanDataItemType {
        
        private string parentIdField;
        
        private purchasePlanDataItemTypePurchaseNoticeInfo purchaseNoticeInfoField;
        
        private string okatoField;
        
        private string regionField;
        
        private bool isGeneralAddressField;
        
        private bool isGeneralAddressFieldSpecified;
        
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
        
        private object[] itemsField;
        
        private ItemsChoiceType8[] itemsElementNameField;

        private long purchaseMethodCodeField;
        
        private bool purchaseMethodCodeFieldSpecified;

        private string purchaseMethodNameField;
        
        private bool isElectronicField;
        
        private purchasePlanDataItemRowType[] purchasePlanDataItemRowsField;
        
        private bool isPurchaseIgnoredField;
        
        private long purchaseCategoryField;
        
        private bool purchaseCategoryFieldSpecified;
        
        private bool innovationEquivalentField;
        
        private bool innovationEquivalentFieldSpecified;

        public purchasePlanDataItemType() {
            this.isElectronicField = false;
            this.isPurchaseIgnoredField = false;
        }
        
        public string parentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public purchasePlanDataItemTypePurchaseNoticeInfo purchaseNoticeInfo {
            get {
                return this.purchaseNoticeInfoField;
            }
            set {
                this.purchaseNoticeInfoField = value;
            }
        }
        
        public string okato {
            get {
                return this.okatoField;
            }
            set {
                this.okatoField = value;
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
        
        public bool isGeneralAddress {
            get {
                return this.isGeneralAddressField;
            }
            set {
                this.isGeneralAddressField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool isGeneralAddressSpecified {
            get {
                return this.isGeneralAddressFieldSpecified;
            }
            set {
                this.isGeneralAddressFieldSpecified = value;
            }
        }
        
        public decimal maximumContractPrice {
            get {
                return this.maximumContractPriceField;
            }
            set {
                this.maximumContractPriceField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool maximumContractPriceSpecified {
            get {
                return this.maximumContractPriceFieldSpecified;
            }
            set {
                this.maximumContractPriceFieldSpecified = value;
            }
        }
        
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public decimal exchangeRate {
            get {
                return this.exchangeRateField;
            }
            set {
                this.exchangeRateField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool exchangeRateSpecified {
            get {
                return this.exchangeRateFieldSpecified;
            }
            set {
                this.exchangeRateFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(DataType="date")]
        public System.DateTime exchangeRateDate {
            get {
                return this.exchangeRateDateField;
            }
            set {
                this.exchangeRateDateField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool exchangeRateDateSpecified {
            get {
                return this.exchangeRateDateFieldSpecified;
            }
            set {
                this.exchangeRateDateFieldSpecified = value;
            }
        }
        
        public decimal maximumContractPriceRub {
            get {
                return this.maximumContractPriceRubField;
            }
            set {
                this.maximumContractPriceRubField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool maximumContractPriceRubSpecified {
            get {
                return this.maximumContractPriceRubFieldSpecified;
            }
            set {
                this.maximumContractPriceRubFieldSpecified = value;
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
        
        [XmlElementAttribute("purchasePeriodMonth", typeof(int))]
        [XmlElementAttribute("purchasePeriodQuarter", typeof(int))]
        [XmlElementAttribute("purchasePeriodYear", typeof(int))]
        [XmlElementAttribute("purchasePlannedDate", typeof(System.DateTime), DataType="date")]
        [XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }


        [XmlElementAttribute("ItemsElementName")]
        [XmlIgnoreAttribute()]
        public ItemsChoiceType8[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }

        public long purchaseMethodCode {
            get {
                return this.purchaseMethodCodeField;
            }
            set {
                this.purchaseMethodCodeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool purchaseMethodCodeSpecified {
            get {
                return this.purchaseMethodCodeFieldSpecified;
            }
            set {
                this.purchaseMethodCodeFieldSpecified = value;
            }
        }
        
        public string purchaseMethodName {
            get {
                return this.purchaseMethodNameField;
            }
            set {
                this.purchaseMethodNameField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isElectronic {
            get {
                return this.isElectronicField;
            }
            set {
                this.isElectronicField = value;
            }
        }
        
        [XmlArrayItemAttribute("purchasePlanRowItem", IsNullable=false)]
        public purchasePlanDataItemRowType[] purchasePlanDataItemRows {
            get {
                return this.purchasePlanDataItemRowsField;
            }
            set {
                this.purchasePlanDataItemRowsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isPurchaseIgnored {
            get {
                return this.isPurchaseIgnoredField;
            }
            set {
                this.isPurchaseIgnoredField = value;
            }
        }
        
        public long purchaseCategory {
            get {
                return this.purchaseCategoryField;
            }
            set {
                this.purchaseCategoryField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool purchaseCategorySpecified {
            get {
                return this.purchaseCategoryFieldSpecified;
            }
            set {
                this.purchaseCategoryFieldSpecified = value;
            }
        }
        
        public bool innovationEquivalent {
            get {
                return this.innovationEquivalentField;
            }
            set {
                this.innovationEquivalentField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool innovationEquivalentSpecified {
            get {
                return this.innovationEquivalentFieldSpecified;
            }
            set {
                this.innovationEquivalentFieldSpecified = value;
            }
        }
    }
}
