using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Scheme223.Current
{
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlInclude(typeof(purchaseNoticeESMBODataType))]
    [XmlInclude(typeof(purchaseNoticeZPESMBODataType))]
    [XmlInclude(typeof(purchaseNoticeZKESMBODataType))]
    [XmlInclude(typeof(purchaseNoticeAESMBODataType))]
    [XmlInclude(typeof(purchaseNoticeKESMBODataType))]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeDataType : purchaseNoticeDataBaseType
    {
        private electronicPlaceInfoType electronicPlaceInfoField;
        private purchaseNoticeDataTypePlacingProcedure placingProcedureField;
        private System.DateTime submissionCloseDateTimeField;
        private Boolean submissionCloseDateTimeFieldSpecified;
        private System.DateTime publicationPlannedDateField;
        private Boolean publicationPlannedDateFieldSpecified;
        private Boolean isLotOrientedField;
        private Boolean isLotOrientedFieldSpecified;
        private Int64 templateVersionField;
        private Boolean templateVersionFieldSpecified;
        private purchaseNoticeDataTypeTemplateStructure templateStructureField;
        private noticeExtendBlockFieldType[] extendFieldsField;
        private lotTypeIS[] lotsField;
        public electronicPlaceInfoType electronicPlaceInfo
        {
            get
            {
                return this.electronicPlaceInfoField;
            }
            set
            {
                this.electronicPlaceInfoField = value;
            }
        }

        public purchaseNoticeDataTypePlacingProcedure placingProcedure
        {
            get
            {
                return this.placingProcedureField;
            }
            set
            {
                this.placingProcedureField = value;
            }
        }
        public System.DateTime submissionCloseDateTime
        {
            get
            {
                return this.submissionCloseDateTimeField;
            }
            set
            {
                this.submissionCloseDateTimeField = value;
            }
        }
        [XmlIgnore]
        public Boolean submissionCloseDateTimeSpecified
        {
            get
            {
                return this.submissionCloseDateTimeFieldSpecified;
            }
            set
            {
                this.submissionCloseDateTimeFieldSpecified = value;
            }
        }
        [XmlElement(DataType = "date")]
        public System.DateTime publicationPlannedDate
        {
            get
            {
                return this.publicationPlannedDateField;
            }
            set
            {
                this.publicationPlannedDateField = value;
            }
        }
        [XmlIgnore]
        public Boolean publicationPlannedDateSpecified
        {
            get
            {
                return this.publicationPlannedDateFieldSpecified;
            }
            set
            {
                this.publicationPlannedDateFieldSpecified = value;
            }
        }
        public Boolean isLotOriented
        {
            get
            {
                return this.isLotOrientedField;
            }
            set
            {
                this.isLotOrientedField = value;
            }
        }
        [XmlIgnore]
        public Boolean isLotOrientedSpecified
        {
            get
            {
                return this.isLotOrientedFieldSpecified;
            }
            set
            {
                this.isLotOrientedFieldSpecified = value;
            }
        }
        public Int64 templateVersion
        {
            get
            {
                return this.templateVersionField;
            }
            set
            {
                this.templateVersionField = value;
            }
        }
        [XmlIgnore]
        public Boolean templateVersionSpecified
        {
            get
            {
                return this.templateVersionFieldSpecified;
            }
            set
            {
                this.templateVersionFieldSpecified = value;
            }
        }

        public purchaseNoticeDataTypeTemplateStructure templateStructure
        {
            get
            {
                return this.templateStructureField;
            }
            set
            {
                this.templateStructureField = value;
            }
        }
        [XmlArrayItem("noticeExtendField", Namespace = "http://zakupki.gov.ru/223fz/types/1", IsNullable = false)]
        public noticeExtendBlockFieldType[] extendFields
        {
            get
            {
                return this.extendFieldsField;
            }
            set
            {
                this.extendFieldsField = value;
            }
        }
        [XmlArrayItem("lot", Namespace = "http://zakupki.gov.ru/223fz/types/1", IsNullable = false)]
        public lotTypeIS[] lots
        {
            get
            {
                return this.lotsField;
            }
            set
            {
                this.lotsField = value;
            }
        }
    }


    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeDataTypePlacingProcedure
    {

        private System.String examinationPlaceField;

        private System.DateTime examinationDateTimeField;

        private Boolean examinationDateTimeFieldSpecified;

        private System.DateTime summingupDateTimeField;

        private System.String summingupPlaceField;

        public System.String examinationPlace
        {
            get
            {
                return this.examinationPlaceField;
            }
            set
            {
                this.examinationPlaceField = value;
            }
        }

        public System.DateTime examinationDateTime
        {
            get
            {
                return this.examinationDateTimeField;
            }
            set
            {
                this.examinationDateTimeField = value;
            }
        }

        [XmlIgnore]
        public Boolean examinationDateTimeSpecified
        {
            get
            {
                return this.examinationDateTimeFieldSpecified;
            }
            set
            {
                this.examinationDateTimeFieldSpecified = value;
            }
        }

        public System.DateTime summingupDateTime
        {
            get
            {
                return this.summingupDateTimeField;
            }
            set
            {
                this.summingupDateTimeField = value;
            }
        }

        public System.String summingupPlace
        {
            get
            {
                return this.summingupPlaceField;
            }
            set
            {
                this.summingupPlaceField = value;
            }
        }
    }


    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeDataTypeTemplateStructure
    {

        private purchaseNoticeDataTypeTemplateStructureLevel[] levelField;

        private System.String[] hiddenFzFieldsField;

        [XmlElement("level")]
        public purchaseNoticeDataTypeTemplateStructureLevel[] level
        {
            get
            {
                return this.levelField;
            }
            set
            {
                this.levelField = value;
            }
        }

        [XmlArrayItem("code", Namespace = "http://zakupki.gov.ru/223fz/types/1", IsNullable = false)]
        public System.String[] hiddenFzFields
        {
            get
            {
                return this.hiddenFzFieldsField;
            }
            set
            {
                this.hiddenFzFieldsField = value;
            }
        }
    }


    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlInclude(typeof(lotTypeIS))]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public partial class lotType
    {

        private System.String guidField;

        private Int32 ordinalNumberField;

        private Boolean lotEditEnabledField;

        private lotTypeLotData lotDataField;

        private deliveryPlaceIndicationType deliveryPlaceIndicationField;

        private lotTypeJointLotData jointLotDataField;

        private planInfoType lotPlanInfoField;

        private Boolean cancelledField;

        private lotCancellationInfoType cancellationField;

        private lotCriteriaType[] criteriaField;

        public System.String guid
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

        public Int32 ordinalNumber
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

        public Boolean lotEditEnabled
        {
            get
            {
                return this.lotEditEnabledField;
            }
            set
            {
                this.lotEditEnabledField = value;
            }
        }

        public lotTypeLotData lotData
        {
            get
            {
                return this.lotDataField;
            }
            set
            {
                this.lotDataField = value;
            }
        }

        public deliveryPlaceIndicationType deliveryPlaceIndication
        {
            get
            {
                return this.deliveryPlaceIndicationField;
            }
            set
            {
                this.deliveryPlaceIndicationField = value;
            }
        }

        public lotTypeJointLotData jointLotData
        {
            get
            {
                return this.jointLotDataField;
            }
            set
            {
                this.jointLotDataField = value;
            }
        }

        public planInfoType lotPlanInfo
        {
            get
            {
                return this.lotPlanInfoField;
            }
            set
            {
                this.lotPlanInfoField = value;
            }
        }

        public Boolean cancelled
        {
            get
            {
                return this.cancelledField;
            }
            set
            {
                this.cancelledField = value;
            }
        }

        public lotCancellationInfoType cancellation
        {
            get
            {
                return this.cancellationField;
            }
            set
            {
                this.cancellationField = value;
            }
        }

        [XmlArrayItem("lotCriteria", IsNullable = false)]
        public lotCriteriaType[] criteria
        {
            get
            {
                return this.criteriaField;
            }
            set
            {
                this.criteriaField = value;
            }
        }
    }


    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public partial class lotTypeLotData
    {

        private System.String subjectField;

        private Object[] itemsField;

        private ItemsChoiceType3[] itemsElementNameField;

        private System.String orderPricingField;

        private deliveryPlaceType deliveryPlaceField;

        private lotItemListType lotItemsField;

        private Boolean forSmallOrMiddleField;

        private Boolean forSmallOrMiddleFieldSpecified;

        private Boolean excludePurchaseFromPlanField;

        private Boolean excludePurchaseFromPlanFieldSpecified;

        private Boolean subcontractorsRequirementField;

        private Boolean subcontractorsRequirementFieldSpecified;

        private Boolean ignoredPurchaseField;

        private Boolean ignoredPurchaseFieldSpecified;

        private purchaseCategory purchaseCategoryField;

        private Boolean centralizedField;

        private Boolean centralizedFieldSpecified;

        private System.String purchaseDescriptionField;

        private Boolean applicationSupplyNeededField;

        private Boolean applicationSupplyNeededFieldSpecified;

        private System.Decimal applicationSupplySummField;

        private Boolean applicationSupplySummFieldSpecified;

        private currencyType applicationSupplyCurrencyField;

        private System.String applicationSupplyExtraField;

        private System.String majorContractConditionsField;

        private Boolean antimonopolyDecisionTakenField;

        private Boolean antimonopolyDecisionTakenFieldSpecified;

        private Boolean completingSupplyNeededField;

        private Boolean completingSupplyNeededFieldSpecified;

        private completingSupplyInfoType completingSupplyInfoField;

        public System.String subject
        {
            get
            {
                return this.subjectField;
            }
            set
            {
                this.subjectField = value;
            }
        }

        [XmlElement("commodityPrice", typeof(System.Decimal))]
        [XmlElement("commodityPriceRub", typeof(System.Decimal))]
        [XmlElement("currency", typeof(currencyType))]
        [XmlElement("exchangeInfo", typeof(lotTypeLotDataExchangeInfo))]
        [XmlElement("initialSum", typeof(System.Decimal))]
        [XmlElement("initialSumInfo", typeof(System.String))]
        [XmlElement("maxContractPrice", typeof(System.Decimal))]
        [XmlElement("maxContractPriceRub", typeof(System.Decimal))]
        [XmlElement("priceFormula", typeof(System.String))]
        [XmlElement("startingContractPriceRub", typeof(System.Decimal))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public Object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }

        public System.String orderPricing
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

        public deliveryPlaceType deliveryPlace
        {
            get
            {
                return this.deliveryPlaceField;
            }
            set
            {
                this.deliveryPlaceField = value;
            }
        }

        public lotItemListType lotItems
        {
            get
            {
                return this.lotItemsField;
            }
            set
            {
                this.lotItemsField = value;
            }
        }

        public Boolean forSmallOrMiddle
        {
            get
            {
                return this.forSmallOrMiddleField;
            }
            set
            {
                this.forSmallOrMiddleField = value;
            }
        }

        [XmlIgnore]
        public Boolean forSmallOrMiddleSpecified
        {
            get
            {
                return this.forSmallOrMiddleFieldSpecified;
            }
            set
            {
                this.forSmallOrMiddleFieldSpecified = value;
            }
        }

        public Boolean excludePurchaseFromPlan
        {
            get
            {
                return this.excludePurchaseFromPlanField;
            }
            set
            {
                this.excludePurchaseFromPlanField = value;
            }
        }

        [XmlIgnore]
        public Boolean excludePurchaseFromPlanSpecified
        {
            get
            {
                return this.excludePurchaseFromPlanFieldSpecified;
            }
            set
            {
                this.excludePurchaseFromPlanFieldSpecified = value;
            }
        }

        public Boolean subcontractorsRequirement
        {
            get
            {
                return this.subcontractorsRequirementField;
            }
            set
            {
                this.subcontractorsRequirementField = value;
            }
        }

        [XmlIgnore]
        public Boolean subcontractorsRequirementSpecified
        {
            get
            {
                return this.subcontractorsRequirementFieldSpecified;
            }
            set
            {
                this.subcontractorsRequirementFieldSpecified = value;
            }
        }

        public Boolean ignoredPurchase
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
        
        [XmlIgnore]
        public Boolean ignoredPurchaseSpecified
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

        public purchaseCategory purchaseCategory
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
        public Boolean centralized
        {
            get
            {
                return this.centralizedField;
            }
            set
            {
                this.centralizedField = value;
            }
        }
        [XmlIgnore]

        public Boolean centralizedSpecified
        {
            get
            {
                return this.centralizedFieldSpecified;
            }
            set
            {
                this.centralizedFieldSpecified = value;
            }
        }

        public System.String purchaseDescription
        {
            get
            {
                return this.purchaseDescriptionField;
            }
            set
            {
                this.purchaseDescriptionField = value;
            }
        }
        public Boolean applicationSupplyNeeded
        {
            get
            {
                return this.applicationSupplyNeededField;
            }
            set
            {
                this.applicationSupplyNeededField = value;
            }
        }

        [XmlIgnore]
        public Boolean applicationSupplyNeededSpecified
        {
            get
            {
                return this.applicationSupplyNeededFieldSpecified;
            }
            set
            {
                this.applicationSupplyNeededFieldSpecified = value;
            }
        }

        public System.Decimal applicationSupplySumm
        {
            get
            {
                return this.applicationSupplySummField;
            }
            set
            {
                this.applicationSupplySummField = value;
            }
        }
        [XmlIgnore]

        public Boolean applicationSupplySummSpecified
        {
            get
            {
                return this.applicationSupplySummFieldSpecified;
            }
            set
            {
                this.applicationSupplySummFieldSpecified = value;
            }
        }

        public currencyType applicationSupplyCurrency
        {
            get
            {
                return this.applicationSupplyCurrencyField;
            }
            set
            {
                this.applicationSupplyCurrencyField = value;
            }
        }

        public System.String applicationSupplyExtra
        {
            get
            {
                return this.applicationSupplyExtraField;
            }
            set
            {
                this.applicationSupplyExtraField = value;
            }
        }

        public System.String majorContractConditions
        {
            get
            {
                return this.majorContractConditionsField;
            }
            set
            {
                this.majorContractConditionsField = value;
            }
        }
        public Boolean antimonopolyDecisionTaken
        {
            get
            {
                return this.antimonopolyDecisionTakenField;
            }
            set
            {
                this.antimonopolyDecisionTakenField = value;
            }
        }

        [XmlIgnore]
        public Boolean antimonopolyDecisionTakenSpecified
        {
            get
            {
                return this.antimonopolyDecisionTakenFieldSpecified;
            }
            set
            {
                this.antimonopolyDecisionTakenFieldSpecified = value;
            }
        }

        public Boolean completingSupplyNeeded
        {
            get
            {
                return this.completingSupplyNeededField;
            }
            set
            {
                this.completingSupplyNeededField = value;
            }
        }
        [XmlIgnore]

        public Boolean completingSupplyNeededSpecified
        {
            get
            {
                return this.completingSupplyNeededFieldSpecified;
            }
            set
            {
                this.completingSupplyNeededFieldSpecified = value;
            }
        }

        public completingSupplyInfoType completingSupplyInfo
        {
            get
            {
                return this.completingSupplyInfoField;
            }
            set
            {
                this.completingSupplyInfoField = value;
            }
        }
    }


    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public partial class deliveryPlaceType
    {

        private System.String stateField;

        private System.String regionField;

        private System.String regionOkatoField;

        private System.String addressField;

        public System.String state
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        public System.String region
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

        public System.String regionOkato
        {
            get
            {
                return this.regionOkatoField;
            }
            set
            {
                this.regionOkatoField = value;
            }
        }

        public System.String address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }
    }


    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public partial class lotItemListType
    {

        private Boolean newCodesField;

        private Boolean newCodesFieldSpecified;

        private Boolean superiorityNationalRegimeField;

        private Boolean superiorityNationalRegimeFieldSpecified;

        private lotItemType[] lotItemField;

        public Boolean newCodes
        {
            get
            {
                return this.newCodesField;
            }
            set
            {
                this.newCodesField = value;
            }
        }

        [XmlIgnore]
        public Boolean newCodesSpecified
        {
            get
            {
                return this.newCodesFieldSpecified;
            }
            set
            {
                this.newCodesFieldSpecified = value;
            }
        }

        public Boolean superiorityNationalRegime
        {
            get
            {
                return this.superiorityNationalRegimeField;
            }
            set
            {
                this.superiorityNationalRegimeField = value;
            }
        }

        [XmlIgnore]
        public Boolean superiorityNationalRegimeSpecified
        {
            get
            {
                return this.superiorityNationalRegimeFieldSpecified;
            }
            set
            {
                this.superiorityNationalRegimeFieldSpecified = value;
            }
        }

        [XmlElement("lotItem")]
        public lotItemType[] lotItem
        {
            get
            {
                return this.lotItemField;
            }
            set
            {
                this.lotItemField = value;
            }
        }
    }


    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public partial class lotItemType
    {

        private System.String guidField;

        private Int32 ordinalNumberField;

        private Object itemField;

        private Object item1Field;

        private okeiProductType okeiField;

        private System.Decimal qtyField;

        private System.String additionalInfoField;

        private deliveryPlaceType deliveryPlaceField;

        private System.Decimal commodityItemPriceField;

        private Boolean commodityItemPriceFieldSpecified;

        private System.Decimal commodityItemPriceRubField;

        private Boolean commodityItemPriceRubFieldSpecified;

        private Boolean prohibitionNationalRegimeField;

        private Boolean prohibitionNationalRegimeFieldSpecified;

        private Boolean constraintNationalRegimeField;

        private Boolean constraintNationalRegimeFieldSpecified;

        private Boolean exceptionNationalRegimeField;

        private Boolean exceptionNationalRegimeFieldSpecified;

        private substantiationNationalRegimeCodeType substantiationNationalRegimeCodeField;

        private Boolean substantiationNationalRegimeCodeFieldSpecified;

        private System.String substantiationNationalRegimeValueField;

        private System.String substantiationInfoNationalRegimeField;

        public System.String guid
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

        public Int32 ordinalNumber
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

        [XmlElement("okdp", typeof(okdpProductType))]
        [XmlElement("okpd2", typeof(okpd2ProductType))]
        public Object Item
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
        public Object Item1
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

        public System.Decimal qty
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

        public System.String additionalInfo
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

        public deliveryPlaceType deliveryPlace
        {
            get
            {
                return this.deliveryPlaceField;
            }
            set
            {
                this.deliveryPlaceField = value;
            }
        }

        public System.Decimal commodityItemPrice
        {
            get
            {
                return this.commodityItemPriceField;
            }
            set
            {
                this.commodityItemPriceField = value;
            }
        }

        [XmlIgnore]
        public Boolean commodityItemPriceSpecified
        {
            get
            {
                return this.commodityItemPriceFieldSpecified;
            }
            set
            {
                this.commodityItemPriceFieldSpecified = value;
            }
        }

        public System.Decimal commodityItemPriceRub
        {
            get
            {
                return this.commodityItemPriceRubField;
            }
            set
            {
                this.commodityItemPriceRubField = value;
            }
        }
        [XmlIgnore]
        public Boolean commodityItemPriceRubSpecified
        {
            get
            {
                return this.commodityItemPriceRubFieldSpecified;
            }
            set
            {
                this.commodityItemPriceRubFieldSpecified = value;
            }
        }

        public Boolean prohibitionNationalRegime
        {
            get
            {
                return this.prohibitionNationalRegimeField;
            }
            set
            {
                this.prohibitionNationalRegimeField = value;
            }
        }

        [XmlIgnore]
        public Boolean prohibitionNationalRegimeSpecified
        {
            get
            {
                return this.prohibitionNationalRegimeFieldSpecified;
            }
            set
            {
                this.prohibitionNationalRegimeFieldSpecified = value;
            }
        }

        public Boolean constraintNationalRegime
        {
            get
            {
                return this.constraintNationalRegimeField;
            }
            set
            {
                this.constraintNationalRegimeField = value;
            }
        }
        [XmlIgnore]

        public Boolean constraintNationalRegimeSpecified
        {
            get
            {
                return this.constraintNationalRegimeFieldSpecified;
            }
            set
            {
                this.constraintNationalRegimeFieldSpecified = value;
            }
        }

        public Boolean exceptionNationalRegime
        {
            get
            {
                return this.exceptionNationalRegimeField;
            }
            set
            {
                this.exceptionNationalRegimeField = value;
            }
        }

        [XmlIgnore]
        public Boolean exceptionNationalRegimeSpecified
        {
            get
            {
                return this.exceptionNationalRegimeFieldSpecified;
            }
            set
            {
                this.exceptionNationalRegimeFieldSpecified = value;
            }
        }

        public substantiationNationalRegimeCodeType substantiationNationalRegimeCode
        {
            get
            {
                return this.substantiationNationalRegimeCodeField;
            }
            set
            {
                this.substantiationNationalRegimeCodeField = value;
            }
        }

        [XmlIgnore]
        public Boolean substantiationNationalRegimeCodeSpecified
        {
            get
            {
                return this.substantiationNationalRegimeCodeFieldSpecified;
            }
            set
            {
                this.substantiationNationalRegimeCodeFieldSpecified = value;
            }
        }

        public System.String substantiationNationalRegimeValue
        {
            get
            {
                return this.substantiationNationalRegimeValueField;
            }
            set
            {
                this.substantiationNationalRegimeValueField = value;
            }
        }

        public System.String substantiationInfoNationalRegime
        {
            get
            {
                return this.substantiationInfoNationalRegimeField;
            }
            set
            {
                this.substantiationInfoNationalRegimeField = value;
            }
        }
    }
}
