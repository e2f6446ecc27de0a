using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeNonISBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeEPDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeZKDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAEDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeAE94FZDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOADataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeOKDataType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class purchaseNoticeDataBaseType {

        private string guidField;

        private System.DateTime createDateTimeField;

        private string urlOOSField;

        private string urlVSRZField;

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
        public string urlOOS {
            get {
                return this.urlOOSField;
            }
            set {
                this.urlOOSField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public partial class docDeliveryInfoType {

        private System.DateTime deliveryStartDateTimeField;

        private System.DateTime deliveryEndDateTimeField;

        private string placeField;

        private string procedureField;

        private docDeliveryPaymentType paymentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime deliveryStartDateTime {
            get {
                return this.deliveryStartDateTimeField;
            }
            set {
                this.deliveryStartDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeDataType : purchaseNoticeDataBaseType {

        private electronicPlaceInfoType electronicPlaceInfoField;

        private purchaseNoticeDataTypePlacingProcedure placingProcedureField;

        private System.DateTime submissionCloseDateTimeField;

        private bool submissionCloseDateTimeFieldSpecified;

        private System.DateTime publicationPlannedDateField;

        private bool publicationPlannedDateFieldSpecified;

        private long templateVersionField;

        private bool templateVersionFieldSpecified;

        private purchaseNoticeDataTypeLevel[] templateStructureField;

        private noticeExtendBlockFieldType[] extendFieldsField;

        private lotTypeIS[] lotsField;

        /// <remarks/>
        public electronicPlaceInfoType electronicPlaceInfo {
            get {
                return this.electronicPlaceInfoField;
            }
            set {
                this.electronicPlaceInfoField = value;
            }
        }

        /// <remarks/>
        public purchaseNoticeDataTypePlacingProcedure placingProcedure {
            get {
                return this.placingProcedureField;
            }
            set {
                this.placingProcedureField = value;
            }
        }

        /// <remarks/>
        public System.DateTime submissionCloseDateTime {
            get {
                return this.submissionCloseDateTimeField;
            }
            set {
                this.submissionCloseDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool submissionCloseDateTimeSpecified {
            get {
                return this.submissionCloseDateTimeFieldSpecified;
            }
            set {
                this.submissionCloseDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime publicationPlannedDate {
            get {
                return this.publicationPlannedDateField;
            }
            set {
                this.publicationPlannedDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationPlannedDateSpecified {
            get {
                return this.publicationPlannedDateFieldSpecified;
            }
            set {
                this.publicationPlannedDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long templateVersion {
            get {
                return this.templateVersionField;
            }
            set {
                this.templateVersionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool templateVersionSpecified {
            get {
                return this.templateVersionFieldSpecified;
            }
            set {
                this.templateVersionFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("level", IsNullable = false)]
        public purchaseNoticeDataTypeLevel[] templateStructure {
            get {
                return this.templateStructureField;
            }
            set {
                this.templateStructureField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("noticeExtendField", Namespace = "http://zakupki.gov.ru/223fz/types/1", IsNullable = false)]
        public noticeExtendBlockFieldType[] extendFields {
            get {
                return this.extendFieldsField;
            }
            set {
                this.extendFieldsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("lot", Namespace = "http://zakupki.gov.ru/223fz/types/1", IsNullable = false)]
        public lotTypeIS[] lots {
            get {
                return this.lotsField;
            }
            set {
                this.lotsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeDataTypePlacingProcedure {

        private string examinationPlaceField;

        private System.DateTime examinationDateTimeField;

        private System.DateTime summingupDateTimeField;

        private string summingupPlaceField;

        /// <remarks/>
        public string examinationPlace {
            get {
                return this.examinationPlaceField;
            }
            set {
                this.examinationPlaceField = value;
            }
        }

        /// <remarks/>
        public System.DateTime examinationDateTime {
            get {
                return this.examinationDateTimeField;
            }
            set {
                this.examinationDateTimeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime summingupDateTime {
            get {
                return this.summingupDateTimeField;
            }
            set {
                this.summingupDateTimeField = value;
            }
        }

        /// <remarks/>
        public string summingupPlace {
            get {
                return this.summingupPlaceField;
            }
            set {
                this.summingupPlaceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeZKDataType : purchaseNoticeNonISBaseType {

        private System.DateTime quotationExaminationTimeField;

        private string quotationExaminationPlaceField;

        private string quotationFormField;

        private System.DateTime submissionCloseDateTimeField;

        private bool submissionCloseDateTimeFieldSpecified;

        private System.DateTime publicationPlannedDateField;

        private bool publicationPlannedDateFieldSpecified;

        /// <remarks/>
        public System.DateTime quotationExaminationTime {
            get {
                return this.quotationExaminationTimeField;
            }
            set {
                this.quotationExaminationTimeField = value;
            }
        }

        /// <remarks/>
        public string quotationExaminationPlace {
            get {
                return this.quotationExaminationPlaceField;
            }
            set {
                this.quotationExaminationPlaceField = value;
            }
        }

        /// <remarks/>
        public string quotationForm {
            get {
                return this.quotationFormField;
            }
            set {
                this.quotationFormField = value;
            }
        }

        /// <remarks/>
        public System.DateTime submissionCloseDateTime {
            get {
                return this.submissionCloseDateTimeField;
            }
            set {
                this.submissionCloseDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool submissionCloseDateTimeSpecified {
            get {
                return this.submissionCloseDateTimeFieldSpecified;
            }
            set {
                this.submissionCloseDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime publicationPlannedDate {
            get {
                return this.publicationPlannedDateField;
            }
            set {
                this.publicationPlannedDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationPlannedDateSpecified {
            get {
                return this.publicationPlannedDateFieldSpecified;
            }
            set {
                this.publicationPlannedDateFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeAEDataType : purchaseNoticeNonISBaseType {

        private electronicPlaceInfoType electronicPlaceInfoField;

        private System.DateTime auctionTimeField;

        private System.DateTime applExamPeriodTimeField;

        private System.DateTime submissionCloseDateTimeField;

        private bool submissionCloseDateTimeFieldSpecified;

        private System.DateTime publicationPlannedDateField;

        private bool publicationPlannedDateFieldSpecified;

        /// <remarks/>
        public electronicPlaceInfoType electronicPlaceInfo {
            get {
                return this.electronicPlaceInfoField;
            }
            set {
                this.electronicPlaceInfoField = value;
            }
        }

        /// <remarks/>
        public System.DateTime auctionTime {
            get {
                return this.auctionTimeField;
            }
            set {
                this.auctionTimeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime applExamPeriodTime {
            get {
                return this.applExamPeriodTimeField;
            }
            set {
                this.applExamPeriodTimeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime submissionCloseDateTime {
            get {
                return this.submissionCloseDateTimeField;
            }
            set {
                this.submissionCloseDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool submissionCloseDateTimeSpecified {
            get {
                return this.submissionCloseDateTimeFieldSpecified;
            }
            set {
                this.submissionCloseDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime publicationPlannedDate {
            get {
                return this.publicationPlannedDateField;
            }
            set {
                this.publicationPlannedDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationPlannedDateSpecified {
            get {
                return this.publicationPlannedDateFieldSpecified;
            }
            set {
                this.publicationPlannedDateFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeAE94FZDataType : purchaseNoticeNonISBaseType {

        private electronicPlaceInfoType electronicPlaceInfoField;

        private System.DateTime auctionTimeField;

        private System.DateTime applExamPeriodTimeField;

        private System.DateTime submissionCloseDateTimeField;

        private bool submissionCloseDateTimeFieldSpecified;

        private System.DateTime publicationPlannedDateField;

        private bool publicationPlannedDateFieldSpecified;

        private System.DateTime considerationSecondPartDateField;

        /// <remarks/>
        public electronicPlaceInfoType electronicPlaceInfo {
            get {
                return this.electronicPlaceInfoField;
            }
            set {
                this.electronicPlaceInfoField = value;
            }
        }

        /// <remarks/>
        public System.DateTime auctionTime {
            get {
                return this.auctionTimeField;
            }
            set {
                this.auctionTimeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime applExamPeriodTime {
            get {
                return this.applExamPeriodTimeField;
            }
            set {
                this.applExamPeriodTimeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime submissionCloseDateTime {
            get {
                return this.submissionCloseDateTimeField;
            }
            set {
                this.submissionCloseDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool submissionCloseDateTimeSpecified {
            get {
                return this.submissionCloseDateTimeFieldSpecified;
            }
            set {
                this.submissionCloseDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime publicationPlannedDate {
            get {
                return this.publicationPlannedDateField;
            }
            set {
                this.publicationPlannedDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationPlannedDateSpecified {
            get {
                return this.publicationPlannedDateFieldSpecified;
            }
            set {
                this.publicationPlannedDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime considerationSecondPartDate {
            get {
                return this.considerationSecondPartDateField;
            }
            set {
                this.considerationSecondPartDateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeOADataType : purchaseNoticeNonISBaseType {

        private string examinationPlaceField;

        private System.DateTime examinationDateTimeField;

        private string auctionPlaceField;

        private System.DateTime auctionTimeField;

        private System.DateTime submissionCloseDateTimeField;

        private System.DateTime publicationPlannedDateField;

        private bool publicationPlannedDateFieldSpecified;

        /// <remarks/>
        public string examinationPlace {
            get {
                return this.examinationPlaceField;
            }
            set {
                this.examinationPlaceField = value;
            }
        }

        /// <remarks/>
        public System.DateTime examinationDateTime {
            get {
                return this.examinationDateTimeField;
            }
            set {
                this.examinationDateTimeField = value;
            }
        }

        /// <remarks/>
        public string auctionPlace {
            get {
                return this.auctionPlaceField;
            }
            set {
                this.auctionPlaceField = value;
            }
        }

        /// <remarks/>
        public System.DateTime auctionTime {
            get {
                return this.auctionTimeField;
            }
            set {
                this.auctionTimeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime submissionCloseDateTime {
            get {
                return this.submissionCloseDateTimeField;
            }
            set {
                this.submissionCloseDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime publicationPlannedDate {
            get {
                return this.publicationPlannedDateField;
            }
            set {
                this.publicationPlannedDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationPlannedDateSpecified {
            get {
                return this.publicationPlannedDateFieldSpecified;
            }
            set {
                this.publicationPlannedDateFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeOKDataType : purchaseNoticeNonISBaseType {

        private string examinationPlaceField;

        private System.DateTime examinationDateTimeField;

        private string envelopeOpeningPlaceField;

        private System.DateTime envelopeOpeningTimeField;

        private string summingupPlaceField;

        private System.DateTime summingupTimeField;

        private System.DateTime submissionCloseDateTimeField;

        private System.DateTime publicationPlannedDateField;

        private bool publicationPlannedDateFieldSpecified;

        /// <remarks/>
        public string examinationPlace {
            get {
                return this.examinationPlaceField;
            }
            set {
                this.examinationPlaceField = value;
            }
        }

        /// <remarks/>
        public System.DateTime examinationDateTime {
            get {
                return this.examinationDateTimeField;
            }
            set {
                this.examinationDateTimeField = value;
            }
        }

        /// <remarks/>
        public string envelopeOpeningPlace {
            get {
                return this.envelopeOpeningPlaceField;
            }
            set {
                this.envelopeOpeningPlaceField = value;
            }
        }

        /// <remarks/>
        public System.DateTime envelopeOpeningTime {
            get {
                return this.envelopeOpeningTimeField;
            }
            set {
                this.envelopeOpeningTimeField = value;
            }
        }

        /// <remarks/>
        public string summingupPlace {
            get {
                return this.summingupPlaceField;
            }
            set {
                this.summingupPlaceField = value;
            }
        }

        /// <remarks/>
        public System.DateTime summingupTime {
            get {
                return this.summingupTimeField;
            }
            set {
                this.summingupTimeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime submissionCloseDateTime {
            get {
                return this.submissionCloseDateTimeField;
            }
            set {
                this.submissionCloseDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime publicationPlannedDate {
            get {
                return this.publicationPlannedDateField;
            }
            set {
                this.publicationPlannedDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationPlannedDateSpecified {
            get {
                return this.publicationPlannedDateFieldSpecified;
            }
            set {
                this.publicationPlannedDateFieldSpecified = value;
            }
        }
    }

}
