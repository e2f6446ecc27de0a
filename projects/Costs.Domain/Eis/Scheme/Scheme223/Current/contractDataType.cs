namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class contractDataType : Costs.Eis.Scheme.SchemeInterfaces223.IcontractDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private bool notice44Field;
        
        private bool notice44FieldSpecified;
        
        private bool noticeNotPlacedByFz223p5s4Field;
        
        private bool noticeNotPlacedByFz223p5s4FieldSpecified;
        
        private string notice44NumField;
        
        private string lot44NumField;
        
        private bool hidePurchaseContractField;
        
        private bool hidePurchaseContractFieldSpecified;
        
        private bool terminationField;
        
        private bool extensionField;
        
        private bool prolongationField;
        
        private bool customerAppealedOrNeedsApprovalField;
        
        private bool customerAppealedOrNeedsApprovalFieldSpecified;
        
        private System.DateTime customerApprovalOrAntimonopolyDescisionDateField;
        
        private bool customerApprovalOrAntimonopolyDescisionDateFieldSpecified;
        
        private string startExecutionTermField;
        
        private string endExecutionTermField;
        
        private long lotNumField;
        
        private bool lotNumFieldSpecified;
        
        private planInfoType planPositionField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private System.DateTime createDateTimeField;
        
        private customerInfoType customerField;
        
        private customerInfoType blockedCustomerField;
        
        private customerInfoType placerField;
        
        private customerInfoType detachedOrgField;
        
        private System.DateTime publicationDateField;
        
        private bool publicationDateFieldSpecified;
        
        private contractStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string modificationDescriptionField;
        
        private bool digitalPurchaseField;
        
        private string digitalPurchaseCodeField;
        
        private bool emergencyField;
        
        private bool emergencyFieldSpecified;
        
        private bool providerField;
        
        private string providerCodeField;

        private bool changeContractField;
        
        private bool changeContractStageField;
        
        private bool changeContractStageFieldSpecified;
        
        private documentListType attachmentsField;
        
        private string contractRegNumberField;

        private string nameField;

        private System.DateTime contractDateField;

        private System.DateTime approveDateField;

        private bool approveDateFieldSpecified;

        private purchaseNoticeInfoType purchaseNoticeInfoField;

        private string lotGuidField;

        private string subjectContractField;

        private contractDataTypePurchaseTypeInfo purchaseTypeInfoField;

        private System.DateTime resumeDateField;
        
        private bool resumeDateFieldSpecified;

        private supplierMainType[] supplierInfoField;

        private bool hasSubcontractorField;
        
        private bool hasSubcontractorFieldSpecified;

        private string hasSubcontractorCodeField;

        private string subcontractorsTotalField;

        private bool hasGoodInfoField;
        
        private bool hasGoodInfoFieldSpecified;

        private string additionalInfoField;

        private decimal priceField;

        private decimal exchangeRateField;
        
        private bool exchangeRateFieldSpecified;
        
        private System.DateTime exchangeRateDateField;
        
        private bool exchangeRateDateFieldSpecified;

        private decimal rubPriceField;
        
        private bool rubPriceFieldSpecified;

        private currencyType currencyField;

        private System.DateTime startExecutionDateField;
        
        private bool startExecutionDateFieldSpecified;
        
        private System.DateTime endExecutionDateField;
        
        private bool endExecutionDateFieldSpecified;
        
        private bool stageExecutionField;
        
        private bool stageExecutionFieldSpecified;
        
        private stageContractPerformanceType[] stageContractPerformanceField;
        
        private longTermContractVolumesType longTermContractVolumesField;
        
        private positionType[] contractPositionsField;
        
        private decimal totalBudgetField;
        
        private bool totalBudgetFieldSpecified;
        
        private contractDocType[] contractChangeDocsField;
        
        private contractDocType[] contractConfirmingDocsField;
        
        private bool hasOkpdAndOkdpRowsField;
        
        private bool hasOkpdAndOkdpRowsFieldSpecified;
        
        private bool hasOkpd2RowsField;
        
        private bool hasOkpd2RowsFieldSpecified;
        
        private bool isElectronicPlaceField;
        
        private bool isElectronicPlaceFieldSpecified;
        
        private electronicPlaceInfoType electronicPlaceInfoField;
        
        private System.DateTime electorincPlacePublishDateField;
        
        private bool electorincPlacePublishDateFieldSpecified;
        
        private string electorincPlaceGuidField;
        
        private byte[] signatureAuthorizedBodyField;
        
        private executionSupplyType executionSupplyField;

        System.Nullable<System.DateTime> SchemeInterfaces223.IcontractDataType.approveDate {
            get {
                if (!approveDateSpecified) {
                    return null;
                }
                return this.approveDate;
            }
        }

        public System.Collections.Generic.IEnumerable<Costs.Eis.Scheme.SchemeInterfaces223.IContractChangeDoc> contractChangeDocList => contractChangeDocs;

        Costs.Eis.Scheme.SchemeInterfaces223.IplanInfoType SchemeInterfaces223.IcontractDataType.planPosition => this.planPosition;

        SchemeInterfaces223.IpositionType[] SchemeInterfaces223.IcontractDataType.contractPositions {
            get {
                SchemeInterfaces223.IpositionType[] a = this.contractPositions;
                return a;
            }
        }

        SchemeInterfaces223.IcurrencyType SchemeInterfaces223.IcontractDataType.currency => this.currency;


        SchemeInterfaces223.IcustomerInfoType SchemeInterfaces223.IcontractDataType.customer => this.customer;

        SchemeInterfaces223.IcontractDataTypePurchaseNoticeInfo SchemeInterfaces223.IcontractDataType.purchaseNoticeInfo => this.purchaseNoticeInfo;

        SchemeInterfaces223.IcontractDataTypePurchaseTypeInfo SchemeInterfaces223.IcontractDataType.purchaseTypeInfo => this.purchaseTypeInfo;

        SchemeInterfaces223.IsupplierMainType[] SchemeInterfaces223.IcontractDataType.supplierInfo {
            get {
                Costs.Eis.Scheme.SchemeInterfaces223.IsupplierMainType[] a = this.supplierInfo;
                return a;
            }
        }

        bool SchemeInterfaces223.IcontractDataType.ЕстьСубподрядчикиСМСП => this.hasSubcontractorSpecified && this.hasSubcontractor;

        string SchemeInterfaces223.IcontractDataType.СуммаДоговоровССубподрядчикамиСМСП => subcontractorsTotal;

        SchemeInterfaces223.IlongTermContractVolumesType SchemeInterfaces223.IcontractDataType.longTermContractVolumes => this.longTermContractVolumes;

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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
        
        public bool notice44 {
            get {
                return this.notice44Field;
            }
            set {
                this.notice44Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notice44Specified {
            get {
                return this.notice44FieldSpecified;
            }
            set {
                this.notice44FieldSpecified = value;
            }
        }
        
        public bool noticeNotPlacedByFz223p5s4 {
            get {
                return this.noticeNotPlacedByFz223p5s4Field;
            }
            set {
                this.noticeNotPlacedByFz223p5s4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noticeNotPlacedByFz223p5s4Specified {
            get {
                return this.noticeNotPlacedByFz223p5s4FieldSpecified;
            }
            set {
                this.noticeNotPlacedByFz223p5s4FieldSpecified = value;
            }
        }
        
        public string notice44Num {
            get {
                return this.notice44NumField;
            }
            set {
                this.notice44NumField = value;
            }
        }
        
        public string lot44Num {
            get {
                return this.lot44NumField;
            }
            set {
                this.lot44NumField = value;
            }
        }
        
        public bool hidePurchaseContract {
            get {
                return this.hidePurchaseContractField;
            }
            set {
                this.hidePurchaseContractField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hidePurchaseContractSpecified {
            get {
                return this.hidePurchaseContractFieldSpecified;
            }
            set {
                this.hidePurchaseContractFieldSpecified = value;
            }
        }
        
        public bool termination {
            get {
                return this.terminationField;
            }
            set {
                this.terminationField = value;
            }
        }
        
        public bool extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        public bool prolongation {
            get {
                return this.prolongationField;
            }
            set {
                this.prolongationField = value;
            }
        }
        
        public bool customerAppealedOrNeedsApproval {
            get {
                return this.customerAppealedOrNeedsApprovalField;
            }
            set {
                this.customerAppealedOrNeedsApprovalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customerAppealedOrNeedsApprovalSpecified {
            get {
                return this.customerAppealedOrNeedsApprovalFieldSpecified;
            }
            set {
                this.customerAppealedOrNeedsApprovalFieldSpecified = value;
            }
        }
        
        public System.DateTime customerApprovalOrAntimonopolyDescisionDate {
            get {
                return this.customerApprovalOrAntimonopolyDescisionDateField;
            }
            set {
                this.customerApprovalOrAntimonopolyDescisionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customerApprovalOrAntimonopolyDescisionDateSpecified {
            get {
                return this.customerApprovalOrAntimonopolyDescisionDateFieldSpecified;
            }
            set {
                this.customerApprovalOrAntimonopolyDescisionDateFieldSpecified = value;
            }
        }
        
        public string startExecutionTerm {
            get {
                return this.startExecutionTermField;
            }
            set {
                this.startExecutionTermField = value;
            }
        }
        
        public string endExecutionTerm {
            get {
                return this.endExecutionTermField;
            }
            set {
                this.endExecutionTermField = value;
            }
        }
        
        public long lotNum {
            get {
                return this.lotNumField;
            }
            set {
                this.lotNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lotNumSpecified {
            get {
                return this.lotNumFieldSpecified;
            }
            set {
                this.lotNumFieldSpecified = value;
            }
        }
        
        public planInfoType planPosition {
            get {
                return this.planPositionField;
            }
            set {
                this.planPositionField = value;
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
        
        public string urlKisRmis {
            get {
                return this.urlKisRmisField;
            }
            set {
                this.urlKisRmisField = value;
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
        
        public customerInfoType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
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
        
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        public customerInfoType detachedOrg {
            get {
                return this.detachedOrgField;
            }
            set {
                this.detachedOrgField = value;
            }
        }
        
        public System.DateTime publicationDate {
            get {
                return this.publicationDateField;
            }
            set {
                this.publicationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateSpecified {
            get {
                return this.publicationDateFieldSpecified;
            }
            set {
                this.publicationDateFieldSpecified = value;
            }
        }
        
        public contractStatusType status {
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
        
        public bool digitalPurchase {
            get {
                return this.digitalPurchaseField;
            }
            set {
                this.digitalPurchaseField = value;
            }
        }
        
        public string digitalPurchaseCode {
            get {
                return this.digitalPurchaseCodeField;
            }
            set {
                this.digitalPurchaseCodeField = value;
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
        
        public bool provider {
            get {
                return this.providerField;
            }
            set {
                this.providerField = value;
            }
        }
        
        public string providerCode {
            get {
                return this.providerCodeField;
            }
            set {
                this.providerCodeField = value;
            }
        }
        
        public bool changeContract {
            get {
                return this.changeContractField;
            }
            set {
                this.changeContractField = value;
            }
        }
        
        public bool changeContractStage {
            get {
                return this.changeContractStageField;
            }
            set {
                this.changeContractStageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeContractStageSpecified {
            get {
                return this.changeContractStageFieldSpecified;
            }
            set {
                this.changeContractStageFieldSpecified = value;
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

        public string contractRegNumber {
            get {
                return this.contractRegNumberField;
            }
            set {
                this.contractRegNumberField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime contractDate {
            get {
                return this.contractDateField;
            }
            set {
                this.contractDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime approveDate {
            get {
                return this.approveDateField;
            }
            set {
                this.approveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool approveDateSpecified {
            get {
                return this.approveDateFieldSpecified;
            }
            set {
                this.approveDateFieldSpecified = value;
            }
        }

        public purchaseNoticeInfoType purchaseNoticeInfo {
            get {
                return this.purchaseNoticeInfoField;
            }
            set {
                this.purchaseNoticeInfoField = value;
            }
        }

        public string lotGuid {
            get {
                return this.lotGuidField;
            }
            set {
                this.lotGuidField = value;
            }
        }

        public string subjectContract {
            get {
                return this.subjectContractField;
            }
            set {
                this.subjectContractField = value;
            }
        }

        public contractDataTypePurchaseTypeInfo purchaseTypeInfo {
            get {
                return this.purchaseTypeInfoField;
            }
            set {
                this.purchaseTypeInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime resumeDate {
            get {
                return this.resumeDateField;
            }
            set {
                this.resumeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resumeDateSpecified {
            get {
                return this.resumeDateFieldSpecified;
            }
            set {
                this.resumeDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("supplierInfo")]
        public supplierMainType[] supplierInfo {
            get {
                return this.supplierInfoField;
            }
            set {
                this.supplierInfoField = value;
            }
        }

        public bool hasSubcontractor {
            get {
                return this.hasSubcontractorField;
            }
            set {
                this.hasSubcontractorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasSubcontractorSpecified {
            get {
                return this.hasSubcontractorFieldSpecified;
            }
            set {
                this.hasSubcontractorFieldSpecified = value;
            }
        }

        public string hasSubcontractorCode {
            get {
                return this.hasSubcontractorCodeField;
            }
            set {
                this.hasSubcontractorCodeField = value;
            }
        }

        public string subcontractorsTotal {
            get {
                return this.subcontractorsTotalField;
            }
            set {
                this.subcontractorsTotalField = value;
            }
        }

        public bool hasGoodInfo {
            get {
                return this.hasGoodInfoField;
            }
            set {
                this.hasGoodInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasGoodInfoSpecified {
            get {
                return this.hasGoodInfoFieldSpecified;
            }
            set {
                this.hasGoodInfoFieldSpecified = value;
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

        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exchangeRateSpecified {
            get {
                return this.exchangeRateFieldSpecified;
            }
            set {
                this.exchangeRateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime exchangeRateDate {
            get {
                return this.exchangeRateDateField;
            }
            set {
                this.exchangeRateDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exchangeRateDateSpecified {
            get {
                return this.exchangeRateDateFieldSpecified;
            }
            set {
                this.exchangeRateDateFieldSpecified = value;
            }
        }

        public decimal rubPrice {
            get {
                return this.rubPriceField;
            }
            set {
                this.rubPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rubPriceSpecified {
            get {
                return this.rubPriceFieldSpecified;
            }
            set {
                this.rubPriceFieldSpecified = value;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime startExecutionDate {
            get {
                return this.startExecutionDateField;
            }
            set {
                this.startExecutionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startExecutionDateSpecified {
            get {
                return this.startExecutionDateFieldSpecified;
            }
            set {
                this.startExecutionDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime endExecutionDate {
            get {
                return this.endExecutionDateField;
            }
            set {
                this.endExecutionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endExecutionDateSpecified {
            get {
                return this.endExecutionDateFieldSpecified;
            }
            set {
                this.endExecutionDateFieldSpecified = value;
            }
        }
        
        public bool stageExecution {
            get {
                return this.stageExecutionField;
            }
            set {
                this.stageExecutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stageExecutionSpecified {
            get {
                return this.stageExecutionFieldSpecified;
            }
            set {
                this.stageExecutionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("stageContractPerformance")]
        public stageContractPerformanceType[] stageContractPerformance {
            get {
                return this.stageContractPerformanceField;
            }
            set {
                this.stageContractPerformanceField = value;
            }
        }
        
        public longTermContractVolumesType longTermContractVolumes {
            get {
                return this.longTermContractVolumesField;
            }
            set {
                this.longTermContractVolumesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("contractPosition", IsNullable=false)]
        public positionType[] contractPositions {
            get {
                return this.contractPositionsField;
            }
            set {
                this.contractPositionsField = value;
            }
        }
        
        public decimal totalBudget {
            get {
                return this.totalBudgetField;
            }
            set {
                this.totalBudgetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalBudgetSpecified {
            get {
                return this.totalBudgetFieldSpecified;
            }
            set {
                this.totalBudgetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("contractDoc", IsNullable=false)]
        public contractDocType[] contractChangeDocs {
            get {
                return this.contractChangeDocsField;
            }
            set {
                this.contractChangeDocsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("contractDoc", IsNullable=false)]
        public contractDocType[] contractConfirmingDocs {
            get {
                return this.contractConfirmingDocsField;
            }
            set {
                this.contractConfirmingDocsField = value;
            }
        }

        public bool hasOkpdAndOkdpRows {
            get {
                return this.hasOkpdAndOkdpRowsField;
            }
            set {
                this.hasOkpdAndOkdpRowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasOkpdAndOkdpRowsSpecified {
            get {
                return this.hasOkpdAndOkdpRowsFieldSpecified;
            }
            set {
                this.hasOkpdAndOkdpRowsFieldSpecified = value;
            }
        }
        
        public bool hasOkpd2Rows {
            get {
                return this.hasOkpd2RowsField;
            }
            set {
                this.hasOkpd2RowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasOkpd2RowsSpecified {
            get {
                return this.hasOkpd2RowsFieldSpecified;
            }
            set {
                this.hasOkpd2RowsFieldSpecified = value;
            }
        }
        
        public bool isElectronicPlace {
            get {
                return this.isElectronicPlaceField;
            }
            set {
                this.isElectronicPlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isElectronicPlaceSpecified {
            get {
                return this.isElectronicPlaceFieldSpecified;
            }
            set {
                this.isElectronicPlaceFieldSpecified = value;
            }
        }
        
        public electronicPlaceInfoType electronicPlaceInfo {
            get {
                return this.electronicPlaceInfoField;
            }
            set {
                this.electronicPlaceInfoField = value;
            }
        }
        
        public System.DateTime electorincPlacePublishDate {
            get {
                return this.electorincPlacePublishDateField;
            }
            set {
                this.electorincPlacePublishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool electorincPlacePublishDateSpecified {
            get {
                return this.electorincPlacePublishDateFieldSpecified;
            }
            set {
                this.electorincPlacePublishDateFieldSpecified = value;
            }
        }
        
        public string electorincPlaceGuid {
            get {
                return this.electorincPlaceGuidField;
            }
            set {
                this.electorincPlaceGuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] signatureAuthorizedBody {
            get {
                return this.signatureAuthorizedBodyField;
            }
            set {
                this.signatureAuthorizedBodyField = value;
            }
        }
        
        public executionSupplyType executionSupply {
            get {
                return this.executionSupplyField;
            }
            set {
                this.executionSupplyField = value;
            }
        }
    }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
        public partial class longTermContractVolumesType : Costs.Eis.Scheme.SchemeInterfaces223.IlongTermContractVolumesType {
        
        private longTermContractVolumeDetailType[] detailsField;
        
        private decimal volumeField;
        
        private bool volumeFieldSpecified;
        
        private decimal volumeRubField;
        
        private bool volumeRubFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("longTermContractVolumeDetail", IsNullable=false)]
        public longTermContractVolumeDetailType[] details {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeRubSpecified {
            get {
                return this.volumeRubFieldSpecified;
            }
            set {
                this.volumeRubFieldSpecified = value;
            }
        }
    }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
        public partial class okpd2ProductType : Costs.Eis.Scheme.SchemeInterfaces223.Iokpd2ProductType {

        private string codeField;

        private string nameField;

        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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
    }
}
