using System;
using System.ComponentModel;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Costs.Eis.Scheme.Scheme223.Current
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class lotCustomerType : lotCustomerBaseType {
    
        private bool nonResidentField;
    
        private bool nonResidentFieldSpecified;
    
        private bool taxField;
    
        private bool taxFieldSpecified;
    
        private customerMainInfoType customerInfoField;
    
        private customerMainInfoType blockedLotCustomerField;
    
        private nonResidentLotCustomerInfoType nonResidentInfoField;
    
        /// <remarks/>
        public bool nonResident {
            get {
                return this.nonResidentField;
            }
            set {
                this.nonResidentField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nonResidentSpecified {
            get {
                return this.nonResidentFieldSpecified;
            }
            set {
                this.nonResidentFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public bool tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxSpecified {
            get {
                return this.taxFieldSpecified;
            }
            set {
                this.taxFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public customerMainInfoType customerInfo {
            get {
                return this.customerInfoField;
            }
            set {
                this.customerInfoField = value;
            }
        }
    
        /// <remarks/>
        public customerMainInfoType blockedLotCustomer {
            get {
                return this.blockedLotCustomerField;
            }
            set {
                this.blockedLotCustomerField = value;
            }
        }
    
        /// <remarks/>
        public nonResidentLotCustomerInfoType nonResidentInfo {
            get {
                return this.nonResidentInfoField;
            }
            set {
                this.nonResidentInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(lotCustomerShortType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(lotCustomerType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public abstract partial class lotCustomerBaseType {
    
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
    public partial class lotCustomerBaseTypeLotCustomerData {
    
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class lotCancellationInfoType {
        private System.DateTime cancelDateField;

        private string cancelInfoField;

        private bool emergencyField;

        private bool emergencyFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime cancelDate {
            get {
                return this.cancelDateField;
            }
            set {
                this.cancelDateField = value;
            }
        }

        /// <remarks/>
        public string cancelInfo {
            get {
                return this.cancelInfoField;
            }
            set {
                this.cancelInfoField = value;
            }
        }

        /// <remarks/>
        public bool emergency {
            get {
                return this.emergencyField;
            }
            set {
                this.emergencyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emergencySpecified {
            get {
                return this.emergencyFieldSpecified;
            }
            set {
                this.emergencyFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZPESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeKESMBODataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeNonISBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeEPDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZKDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAE94FZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOADataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOKDataType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeDataBaseType {

        private string guidField;

        private System.DateTime createDateTimeField;

        private string urlEISField;

        private string urlVSRZField;

        private string urlKisRmisField;

        private string urlETPField;

        private string registrationNumberField;

        private string nameField;

        private customerInfoType customerField;

        private customerInfo3Type detachedOrgField;

        private customerInfoType blockedCustomerField;

        private long purchaseMethodCodeField;

        private bool purchaseMethodCodeFieldSpecified;

        private string purchaseCodeNameField;

        private customerInfoType placerField;

        private contactInfoType contactField;

        private System.DateTime publicationDateTimeField;

        private bool publicationDateTimeFieldSpecified;

        private docDeliveryInfoType documentationDeliveryField;

        private purchaseNoticeStatusType statusField;

        private bool statusFieldSpecified;

        private long versionField;

        private bool versionFieldSpecified;

        private string modificationDescriptionField;

        private bool notDishonestField;

        private bool notDishonestFieldSpecified;

        private documentListType attachmentsField;

        private System.DateTime modificationDateField;

        private bool modificationDateFieldSpecified;

        private long saveUserIdField;

        private bool saveUserIdFieldSpecified;

        private noticeDeliveryPlaceIndicationType deliveryPlaceIndicationField;

        private bool emergencyField;

        private bool emergencyFieldSpecified;

        private bool jointPurchaseField;

        private bool jointPurchaseFieldSpecified;

        private bool forSmallOrMiddleField;

        private bool forSmallOrMiddleFieldSpecified;

        private bool hidePurchaseField;

        private bool hidePurchaseFieldSpecified;

        private bool hidePurchaseCustomerAccreditedField;

        private System.DateTime changeDecisionDateField;

        private bool changeDecisionDateFieldSpecified;

        private bool antimonopolyDecisionTakenField;

        private bool antimonopolyDecisionTakenFieldSpecified;

        private string additionalInfoField;

        private string applSubmisionPlaceField;

        private System.DateTime applSubmisionStartDateField;

        private bool applSubmisionStartDateFieldSpecified;

        private string applSubmisionOrderField;

        private string envelopeOpeningOrderField;

        private string applExaminationOrderField;

        private string summingupOrderField;

        private string auctionOrderField;

        private string considerationSecondPartPlaceField;

        private string considerationSecondPartOrderField;

        private bool isUploadCompleteField;

        private byte[] signatureAuthorizedBodyField;

        public purchaseNoticeDataBaseType() {
            this.hidePurchaseCustomerAccreditedField = false;
            this.isUploadCompleteField = false;
        }

        /// <remarks/>
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }

        /// <remarks/>
        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }

        /// <remarks/>
        public string urlEIS {
            get {
                return this.urlEISField;
            }
            set {
                this.urlEISField = value;
            }
        }

        /// <remarks/>
        public string urlVSRZ {
            get {
                return this.urlVSRZField;
            }
            set {
                this.urlVSRZField = value;
            }
        }

        /// <remarks/>
        public string urlKisRmis {
            get {
                return this.urlKisRmisField;
            }
            set {
                this.urlKisRmisField = value;
            }
        }

        /// <remarks/>
        public string urlETP {
            get {
                return this.urlETPField;
            }
            set {
                this.urlETPField = value;
            }
        }

        /// <remarks/>
        public string registrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }

        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public customerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }

        /// <remarks/>
        public customerInfo3Type detachedOrg {
            get {
                return this.detachedOrgField;
            }
            set {
                this.detachedOrgField = value;
            }
        }

        /// <remarks/>
        public customerInfoType blockedCustomer {
            get {
                return this.blockedCustomerField;
            }
            set {
                this.blockedCustomerField = value;
            }
        }

        /// <remarks/>
        public long purchaseMethodCode {
            get {
                return this.purchaseMethodCodeField;
            }
            set {
                this.purchaseMethodCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseMethodCodeSpecified {
            get {
                return this.purchaseMethodCodeFieldSpecified;
            }
            set {
                this.purchaseMethodCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string purchaseCodeName {
            get {
                return this.purchaseCodeNameField;
            }
            set {
                this.purchaseCodeNameField = value;
            }
        }

        /// <remarks/>
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }

        /// <remarks/>
        public contactInfoType contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }

        /// <remarks/>
        public System.DateTime publicationDateTime {
            get {
                return this.publicationDateTimeField;
            }
            set {
                this.publicationDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified {
            get {
                return this.publicationDateTimeFieldSpecified;
            }
            set {
                this.publicationDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public docDeliveryInfoType documentationDelivery {
            get {
                return this.documentationDeliveryField;
            }
            set {
                this.documentationDeliveryField = value;
            }
        }

        /// <remarks/>
        public purchaseNoticeStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }

        /// <remarks/>
        public bool notDishonest {
            get {
                return this.notDishonestField;
            }
            set {
                this.notDishonestField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notDishonestSpecified {
            get {
                return this.notDishonestFieldSpecified;
            }
            set {
                this.notDishonestFieldSpecified = value;
            }
        }

        /// <remarks/>
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }

        /// <remarks/>
        public System.DateTime modificationDate {
            get {
                return this.modificationDateField;
            }
            set {
                this.modificationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modificationDateSpecified {
            get {
                return this.modificationDateFieldSpecified;
            }
            set {
                this.modificationDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long saveUserId {
            get {
                return this.saveUserIdField;
            }
            set {
                this.saveUserIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saveUserIdSpecified {
            get {
                return this.saveUserIdFieldSpecified;
            }
            set {
                this.saveUserIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public noticeDeliveryPlaceIndicationType deliveryPlaceIndication {
            get {
                return this.deliveryPlaceIndicationField;
            }
            set {
                this.deliveryPlaceIndicationField = value;
            }
        }

        /// <remarks/>
        public bool emergency {
            get {
                return this.emergencyField;
            }
            set {
                this.emergencyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emergencySpecified {
            get {
                return this.emergencyFieldSpecified;
            }
            set {
                this.emergencyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool jointPurchase {
            get {
                return this.jointPurchaseField;
            }
            set {
                this.jointPurchaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jointPurchaseSpecified {
            get {
                return this.jointPurchaseFieldSpecified;
            }
            set {
                this.jointPurchaseFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool forSmallOrMiddle {
            get {
                return this.forSmallOrMiddleField;
            }
            set {
                this.forSmallOrMiddleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forSmallOrMiddleSpecified {
            get {
                return this.forSmallOrMiddleFieldSpecified;
            }
            set {
                this.forSmallOrMiddleFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool hidePurchase {
            get {
                return this.hidePurchaseField;
            }
            set {
                this.hidePurchaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hidePurchaseSpecified {
            get {
                return this.hidePurchaseFieldSpecified;
            }
            set {
                this.hidePurchaseFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool hidePurchaseCustomerAccredited {
            get {
                return this.hidePurchaseCustomerAccreditedField;
            }
            set {
                this.hidePurchaseCustomerAccreditedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime changeDecisionDate {
            get {
                return this.changeDecisionDateField;
            }
            set {
                this.changeDecisionDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeDecisionDateSpecified {
            get {
                return this.changeDecisionDateFieldSpecified;
            }
            set {
                this.changeDecisionDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool antimonopolyDecisionTaken {
            get {
                return this.antimonopolyDecisionTakenField;
            }
            set {
                this.antimonopolyDecisionTakenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antimonopolyDecisionTakenSpecified {
            get {
                return this.antimonopolyDecisionTakenFieldSpecified;
            }
            set {
                this.antimonopolyDecisionTakenFieldSpecified = value;
            }
        }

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
        public string applSubmisionPlace {
            get {
                return this.applSubmisionPlaceField;
            }
            set {
                this.applSubmisionPlaceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime applSubmisionStartDate {
            get {
                return this.applSubmisionStartDateField;
            }
            set {
                this.applSubmisionStartDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applSubmisionStartDateSpecified {
            get {
                return this.applSubmisionStartDateFieldSpecified;
            }
            set {
                this.applSubmisionStartDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string applSubmisionOrder {
            get {
                return this.applSubmisionOrderField;
            }
            set {
                this.applSubmisionOrderField = value;
            }
        }

        /// <remarks/>
        public string envelopeOpeningOrder {
            get {
                return this.envelopeOpeningOrderField;
            }
            set {
                this.envelopeOpeningOrderField = value;
            }
        }

        /// <remarks/>
        public string applExaminationOrder {
            get {
                return this.applExaminationOrderField;
            }
            set {
                this.applExaminationOrderField = value;
            }
        }

        /// <remarks/>
        public string summingupOrder {
            get {
                return this.summingupOrderField;
            }
            set {
                this.summingupOrderField = value;
            }
        }

        /// <remarks/>
        public string auctionOrder {
            get {
                return this.auctionOrderField;
            }
            set {
                this.auctionOrderField = value;
            }
        }

        /// <remarks/>
        public string considerationSecondPartPlace {
            get {
                return this.considerationSecondPartPlaceField;
            }
            set {
                this.considerationSecondPartPlaceField = value;
            }
        }

        /// <remarks/>
        public string considerationSecondPartOrder {
            get {
                return this.considerationSecondPartOrderField;
            }
            set {
                this.considerationSecondPartOrderField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool isUploadComplete {
            get {
                return this.isUploadCompleteField;
            }
            set {
                this.isUploadCompleteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] signatureAuthorizedBody {
            get {
                return this.signatureAuthorizedBodyField;
            }
            set {
                this.signatureAuthorizedBodyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class customerMainInfo3Type {
    
        private string fullNameField;
    
        private string shortNameField;
    
        private string detachedFullNameField;
    
        private string detachedShortNameField;
    
        private string innField;
    
        private string kppField;
    
        private string ogrnField;
    
        private string legalAddressField;
    
        private string postalAddressField;
    
        /// <remarks/>
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
    
        /// <remarks/>
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
    
        /// <remarks/>
        public string detachedFullName {
            get {
                return this.detachedFullNameField;
            }
            set {
                this.detachedFullNameField = value;
            }
        }
    
        /// <remarks/>
        public string detachedShortName {
            get {
                return this.detachedShortNameField;
            }
            set {
                this.detachedShortNameField = value;
            }
        }
    
        /// <remarks/>
        public string inn {
            get {
                return this.innField;
            }
            set {
                this.innField = value;
            }
        }
    
        /// <remarks/>
        public string kpp {
            get {
                return this.kppField;
            }
            set {
                this.kppField = value;
            }
        }
    
        /// <remarks/>
        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
            }
        }
    
        /// <remarks/>
        public string legalAddress {
            get {
                return this.legalAddressField;
            }
            set {
                this.legalAddressField = value;
            }
        }
    
        /// <remarks/>
        public string postalAddress {
            get {
                return this.postalAddressField;
            }
            set {
                this.postalAddressField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class docDeliveryInfoType {

        private System.DateTime deliveryStartDateTimeField;

        private System.DateTime deliveryEndDateTimeField;

        private string placeField;

        private string procedureField;

        private docDeliveryPaymentType paymentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime deliveryStartDateTime {
            get {
                return this.deliveryStartDateTimeField;
            }
            set {
                this.deliveryStartDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime deliveryEndDateTime {
            get {
                return this.deliveryEndDateTimeField;
            }
            set {
                this.deliveryEndDateTimeField = value;
            }
        }

        /// <remarks/>
        public string place {
            get {
                return this.placeField;
            }
            set {
                this.placeField = value;
            }
        }

        /// <remarks/>
        public string procedure {
            get {
                return this.procedureField;
            }
            set {
                this.procedureField = value;
            }
        }

        /// <remarks/>
        public docDeliveryPaymentType payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }
    }
}
