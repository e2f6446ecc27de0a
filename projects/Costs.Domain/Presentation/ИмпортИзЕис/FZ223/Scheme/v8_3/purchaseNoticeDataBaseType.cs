namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(purchaseNoticeNonISBaseType))]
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
    public partial class purchaseNoticeDataBaseType {
        
        private string guidField;
        
        private System.DateTime createDateTimeField;
        
        private string urlEISField;
        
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
        
        private System.DateTime emPlacementDateField;
        
        private bool emPlacementDateFieldSpecified;
        
        private string emNoticeUrlField;
        
        private bool forSmallOrMiddleField;
        
        private bool forSmallOrMiddleFieldSpecified;
        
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
        
        private string functionalFeaturesDiscussPlaceField;
        
        private System.DateTime functionalFeaturesDiscussStartDateField;
        
        private bool functionalFeaturesDiscussStartDateFieldSpecified;

        private System.DateTime functionalFeaturesDiscussEndDateField;

        private bool functionalFeaturesDiscussEndDateFieldSpecified;

        private string functionalFeaturesDiscussOrderField;

        private bool finalOffersProvisionField;

        private bool finalOffersProvisionFieldSpecified;

        private System.DateTime finalOffersProvisionStartDateField;

        private bool finalOffersProvisionStartDateFieldSpecified;

        private System.DateTime finalOffersProvisionEndDateField;

        private bool finalOffersProvisionEndDateFieldSpecified;

        private string finalOffersProvisionOrderField;

        private string offersDiscussPlaceField;

        private System.DateTime offersDiscussStartDateField;

        private bool offersDiscussStartDateFieldSpecified;

        private System.DateTime offersDiscussEndDateField;

        private bool offersDiscussEndDateFieldSpecified;

        private string offersDiscussOrderField;

        private string finalOffersExamPlaceField;

        private System.DateTime finalOffersExamDateField;

        private bool finalOffersExamDateFieldSpecified;

        private string finalOffersExamOrderField;

        private System.DateTime additionalPricesProvisionStartDateField;

        private bool additionalPricesProvisionStartDateFieldSpecified;

        private System.DateTime additionalPricesProvisionStartTimeField;

        private bool additionalPricesProvisionStartTimeFieldSpecified;

        private System.DateTime additionalPricesProvisionEndDateField;

        private bool additionalPricesProvisionEndDateFieldSpecified;

        private string additionalPricesProvisionOrderField;

        private System.DateTime additionalPricesMatchingDateField;

        private bool additionalPricesMatchingDateFieldSpecified;

        private string additionalPricesMatchingOrderField;

        private string qualifyingCompetitionPlaceField;

        private System.DateTime qualifyingCompetitionDateField;

        private bool qualifyingCompetitionDateFieldSpecified;

        private string qualifyingCompetitionOrderField;

        private System.DateTime pricesProvisionStartDateField;

        private bool pricesProvisionStartDateFieldSpecified;

        private System.DateTime pricesProvisionEndDateField;

        private bool pricesProvisionEndDateFieldSpecified;

        private string pricesProvisionOrderField;

        private System.DateTime pricesMatchingDateField;

        private bool pricesMatchingDateFieldSpecified;

        private string pricesMatchingOrderField;

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }

        public System.DateTime createDateTime {
            get {
                return this.createDateTimeField;
            }
            set {
                this.createDateTimeField = value;
            }
        }

        public string urlEIS {
            get {
                return this.urlEISField;
            }
            set {
                this.urlEISField = value;
            }
        }

        public string urlVSRZ {
            get {
                return this.urlVSRZField;
            }
            set {
                this.urlVSRZField = value;
            }
        }

        public string registrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public customerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }

        public customerInfo3Type detachedOrg {
            get {
                return this.detachedOrgField;
            }
            set {
                this.detachedOrgField = value;
            }
        }

        public customerInfoType blockedCustomer {
            get {
                return this.blockedCustomerField;
            }
            set {
                this.blockedCustomerField = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchaseMethodCodeSpecified {
            get {
                return this.purchaseMethodCodeFieldSpecified;
            }
            set {
                this.purchaseMethodCodeFieldSpecified = value;
            }
        }

        public string purchaseCodeName {
            get {
                return this.purchaseCodeNameField;
            }
            set {
                this.purchaseCodeNameField = value;
            }
        }

        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }

        public contactInfoType contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }

        public System.DateTime publicationDateTime {
            get {
                return this.publicationDateTimeField;
            }
            set {
                this.publicationDateTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified {
            get {
                return this.publicationDateTimeFieldSpecified;
            }
            set {
                this.publicationDateTimeFieldSpecified = value;
            }
        }

        public docDeliveryInfoType documentationDelivery {
            get {
                return this.documentationDeliveryField;
            }
            set {
                this.documentationDeliveryField = value;
            }
        }

        public purchaseNoticeStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }

        public long version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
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

        public bool notDishonest {
            get {
                return this.notDishonestField;
            }
            set {
                this.notDishonestField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notDishonestSpecified {
            get {
                return this.notDishonestFieldSpecified;
            }
            set {
                this.notDishonestFieldSpecified = value;
            }
        }

        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }

        public System.DateTime modificationDate {
            get {
                return this.modificationDateField;
            }
            set {
                this.modificationDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modificationDateSpecified {
            get {
                return this.modificationDateFieldSpecified;
            }
            set {
                this.modificationDateFieldSpecified = value;
            }
        }

        public long saveUserId {
            get {
                return this.saveUserIdField;
            }
            set {
                this.saveUserIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saveUserIdSpecified {
            get {
                return this.saveUserIdFieldSpecified;
            }
            set {
                this.saveUserIdFieldSpecified = value;
            }
        }

        public noticeDeliveryPlaceIndicationType deliveryPlaceIndication {
            get {
                return this.deliveryPlaceIndicationField;
            }
            set {
                this.deliveryPlaceIndicationField = value;
            }
        }

        public bool emergency {
            get {
                return this.emergencyField;
            }
            set {
                this.emergencyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emergencySpecified {
            get {
                return this.emergencyFieldSpecified;
            }
            set {
                this.emergencyFieldSpecified = value;
            }
        }

        public bool jointPurchase {
            get {
                return this.jointPurchaseField;
            }
            set {
                this.jointPurchaseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jointPurchaseSpecified {
            get {
                return this.jointPurchaseFieldSpecified;
            }
            set {
                this.jointPurchaseFieldSpecified = value;
            }
        }

        public System.DateTime emPlacementDate {
            get {
                return this.emPlacementDateField;
            }
            set {
                this.emPlacementDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emPlacementDateSpecified {
            get {
                return this.emPlacementDateFieldSpecified;
            }
            set {
                this.emPlacementDateFieldSpecified = value;
            }
        }

        public string emNoticeUrl {
            get {
                return this.emNoticeUrlField;
            }
            set {
                this.emNoticeUrlField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime changeDecisionDate {
            get {
                return this.changeDecisionDateField;
            }
            set {
                this.changeDecisionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeDecisionDateSpecified {
            get {
                return this.changeDecisionDateFieldSpecified;
            }
            set {
                this.changeDecisionDateFieldSpecified = value;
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

        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }

        public string applSubmisionPlace {
            get {
                return this.applSubmisionPlaceField;
            }
            set {
                this.applSubmisionPlaceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime applSubmisionStartDate {
            get {
                return this.applSubmisionStartDateField;
            }
            set {
                this.applSubmisionStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applSubmisionStartDateSpecified {
            get {
                return this.applSubmisionStartDateFieldSpecified;
            }
            set {
                this.applSubmisionStartDateFieldSpecified = value;
            }
        }

        public string applSubmisionOrder {
            get {
                return this.applSubmisionOrderField;
            }
            set {
                this.applSubmisionOrderField = value;
            }
        }

        public string envelopeOpeningOrder {
            get {
                return this.envelopeOpeningOrderField;
            }
            set {
                this.envelopeOpeningOrderField = value;
            }
        }

        public string applExaminationOrder {
            get {
                return this.applExaminationOrderField;
            }
            set {
                this.applExaminationOrderField = value;
            }
        }

        public string summingupOrder {
            get {
                return this.summingupOrderField;
            }
            set {
                this.summingupOrderField = value;
            }
        }

        public string auctionOrder {
            get {
                return this.auctionOrderField;
            }
            set {
                this.auctionOrderField = value;
            }
        }

        public string considerationSecondPartPlace {
            get {
                return this.considerationSecondPartPlaceField;
            }
            set {
                this.considerationSecondPartPlaceField = value;
            }
        }

        public string considerationSecondPartOrder {
            get {
                return this.considerationSecondPartOrderField;
            }
            set {
                this.considerationSecondPartOrderField = value;
            }
        }

        public string functionalFeaturesDiscussPlace {
            get {
                return this.functionalFeaturesDiscussPlaceField;
            }
            set {
                this.functionalFeaturesDiscussPlaceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime functionalFeaturesDiscussStartDate {
            get {
                return this.functionalFeaturesDiscussStartDateField;
            }
            set {
                this.functionalFeaturesDiscussStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool functionalFeaturesDiscussStartDateSpecified {
            get {
                return this.functionalFeaturesDiscussStartDateFieldSpecified;
            }
            set {
                this.functionalFeaturesDiscussStartDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime functionalFeaturesDiscussEndDate {
            get {
                return this.functionalFeaturesDiscussEndDateField;
            }
            set {
                this.functionalFeaturesDiscussEndDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool functionalFeaturesDiscussEndDateSpecified {
            get {
                return this.functionalFeaturesDiscussEndDateFieldSpecified;
            }
            set {
                this.functionalFeaturesDiscussEndDateFieldSpecified = value;
            }
        }

        public string functionalFeaturesDiscussOrder {
            get {
                return this.functionalFeaturesDiscussOrderField;
            }
            set {
                this.functionalFeaturesDiscussOrderField = value;
            }
        }

        public bool finalOffersProvision {
            get {
                return this.finalOffersProvisionField;
            }
            set {
                this.finalOffersProvisionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finalOffersProvisionSpecified {
            get {
                return this.finalOffersProvisionFieldSpecified;
            }
            set {
                this.finalOffersProvisionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime finalOffersProvisionStartDate {
            get {
                return this.finalOffersProvisionStartDateField;
            }
            set {
                this.finalOffersProvisionStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finalOffersProvisionStartDateSpecified {
            get {
                return this.finalOffersProvisionStartDateFieldSpecified;
            }
            set {
                this.finalOffersProvisionStartDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime finalOffersProvisionEndDate {
            get {
                return this.finalOffersProvisionEndDateField;
            }
            set {
                this.finalOffersProvisionEndDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finalOffersProvisionEndDateSpecified {
            get {
                return this.finalOffersProvisionEndDateFieldSpecified;
            }
            set {
                this.finalOffersProvisionEndDateFieldSpecified = value;
            }
        }

        public string finalOffersProvisionOrder {
            get {
                return this.finalOffersProvisionOrderField;
            }
            set {
                this.finalOffersProvisionOrderField = value;
            }
        }

        public string offersDiscussPlace {
            get {
                return this.offersDiscussPlaceField;
            }
            set {
                this.offersDiscussPlaceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime offersDiscussStartDate {
            get {
                return this.offersDiscussStartDateField;
            }
            set {
                this.offersDiscussStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offersDiscussStartDateSpecified {
            get {
                return this.offersDiscussStartDateFieldSpecified;
            }
            set {
                this.offersDiscussStartDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime offersDiscussEndDate {
            get {
                return this.offersDiscussEndDateField;
            }
            set {
                this.offersDiscussEndDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offersDiscussEndDateSpecified {
            get {
                return this.offersDiscussEndDateFieldSpecified;
            }
            set {
                this.offersDiscussEndDateFieldSpecified = value;
            }
        }

        public string offersDiscussOrder {
            get {
                return this.offersDiscussOrderField;
            }
            set {
                this.offersDiscussOrderField = value;
            }
        }

        public string finalOffersExamPlace {
            get {
                return this.finalOffersExamPlaceField;
            }
            set {
                this.finalOffersExamPlaceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime finalOffersExamDate {
            get {
                return this.finalOffersExamDateField;
            }
            set {
                this.finalOffersExamDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finalOffersExamDateSpecified {
            get {
                return this.finalOffersExamDateFieldSpecified;
            }
            set {
                this.finalOffersExamDateFieldSpecified = value;
            }
        }

        public string finalOffersExamOrder {
            get {
                return this.finalOffersExamOrderField;
            }
            set {
                this.finalOffersExamOrderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime additionalPricesProvisionStartDate {
            get {
                return this.additionalPricesProvisionStartDateField;
            }
            set {
                this.additionalPricesProvisionStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalPricesProvisionStartDateSpecified {
            get {
                return this.additionalPricesProvisionStartDateFieldSpecified;
            }
            set {
                this.additionalPricesProvisionStartDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime additionalPricesProvisionStartTime {
            get {
                return this.additionalPricesProvisionStartTimeField;
            }
            set {
                this.additionalPricesProvisionStartTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalPricesProvisionStartTimeSpecified {
            get {
                return this.additionalPricesProvisionStartTimeFieldSpecified;
            }
            set {
                this.additionalPricesProvisionStartTimeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime additionalPricesProvisionEndDate {
            get {
                return this.additionalPricesProvisionEndDateField;
            }
            set {
                this.additionalPricesProvisionEndDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalPricesProvisionEndDateSpecified {
            get {
                return this.additionalPricesProvisionEndDateFieldSpecified;
            }
            set {
                this.additionalPricesProvisionEndDateFieldSpecified = value;
            }
        }

        public string additionalPricesProvisionOrder {
            get {
                return this.additionalPricesProvisionOrderField;
            }
            set {
                this.additionalPricesProvisionOrderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime additionalPricesMatchingDate {
            get {
                return this.additionalPricesMatchingDateField;
            }
            set {
                this.additionalPricesMatchingDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalPricesMatchingDateSpecified {
            get {
                return this.additionalPricesMatchingDateFieldSpecified;
            }
            set {
                this.additionalPricesMatchingDateFieldSpecified = value;
            }
        }

        public string additionalPricesMatchingOrder {
            get {
                return this.additionalPricesMatchingOrderField;
            }
            set {
                this.additionalPricesMatchingOrderField = value;
            }
        }

        public string qualifyingCompetitionPlace {
            get {
                return this.qualifyingCompetitionPlaceField;
            }
            set {
                this.qualifyingCompetitionPlaceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime qualifyingCompetitionDate {
            get {
                return this.qualifyingCompetitionDateField;
            }
            set {
                this.qualifyingCompetitionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qualifyingCompetitionDateSpecified {
            get {
                return this.qualifyingCompetitionDateFieldSpecified;
            }
            set {
                this.qualifyingCompetitionDateFieldSpecified = value;
            }
        }

        public string qualifyingCompetitionOrder {
            get {
                return this.qualifyingCompetitionOrderField;
            }
            set {
                this.qualifyingCompetitionOrderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime pricesProvisionStartDate {
            get {
                return this.pricesProvisionStartDateField;
            }
            set {
                this.pricesProvisionStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pricesProvisionStartDateSpecified {
            get {
                return this.pricesProvisionStartDateFieldSpecified;
            }
            set {
                this.pricesProvisionStartDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime pricesProvisionEndDate {
            get {
                return this.pricesProvisionEndDateField;
            }
            set {
                this.pricesProvisionEndDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pricesProvisionEndDateSpecified {
            get {
                return this.pricesProvisionEndDateFieldSpecified;
            }
            set {
                this.pricesProvisionEndDateFieldSpecified = value;
            }
        }

        public string pricesProvisionOrder {
            get {
                return this.pricesProvisionOrderField;
            }
            set {
                this.pricesProvisionOrderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime pricesMatchingDate {
            get {
                return this.pricesMatchingDateField;
            }
            set {
                this.pricesMatchingDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pricesMatchingDateSpecified {
            get {
                return this.pricesMatchingDateFieldSpecified;
            }
            set {
                this.pricesMatchingDateFieldSpecified = value;
            }
        }

        public string pricesMatchingOrder {
            get {
                return this.pricesMatchingOrderField;
            }
            set {
                this.pricesMatchingOrderField = value;
            }
        }
    }
}
