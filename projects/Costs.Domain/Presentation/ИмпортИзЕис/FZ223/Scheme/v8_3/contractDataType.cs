namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using Costs.Eis.Scheme.SchemeInterfaces223;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class contractDataType : Costs.Eis.Scheme.SchemeInterfaces223.IcontractDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private bool notice44Field;
        
        private bool notice44FieldSpecified;
        
        private bool noticeNotPlacedByFz223p5s4Field;
        
        private bool noticeNotPlacedByFz223p5s4FieldSpecified;
        
        private string notice44NumField;
        
        private string lot44NumField;
        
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
        
        private System.DateTime createDateTimeField;
        
        private customerInfoType customerField;
        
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
        
        private bool providerField;
        
        private string providerCodeField;
        
        private bool changeContractField;
        
        private documentListType attachmentsField;
        
        private string contractRegNumberField;
        
        private string nameField;
        
        private System.DateTime contractDateField;
        
        private System.DateTime approveDateField;

        private bool approveDateFieldSpecified;

        private contractDataTypePurchaseNoticeInfo purchaseNoticeInfoField;
        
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

        private positionType[] contractPositionsField;
        
        private contractDocType[] contractChangeDocsField;
        
        private contractDocType[] contractConfirmingDocsField;
        
        private bool hasOkpdAndOkdpRowsField;
        
        private bool hasOkpdAndOkdpRowsFieldSpecified;
        
        private bool hasOkpd2RowsField;
        
        private bool hasOkpd2RowsFieldSpecified;
        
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
        
        public contractDataTypePurchaseNoticeInfo purchaseNoticeInfo {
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("contractPosition", IsNullable=false)]
        public positionType[] contractPositions {
            get {
                return this.contractPositionsField;
            }
            set {
                this.contractPositionsField = value;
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

        System.DateTime? IcontractDataType.approveDate { get { return this.approveDateSpecified ? new System.Nullable<System.DateTime>(this.approveDate) : null; } }

        public IlongTermContractVolumesType longTermContractVolumes { get { return null; } }

        public System.Collections.Generic.IEnumerable<IContractChangeDoc> contractChangeDocList { get { return this.contractChangeDocs; } }

        IplanInfoType IcontractDataType.planPosition { get { return null; } }

        IpositionType[] IcontractDataType.contractPositions { get { positionType[] value = this.contractPositions; return value; } }

        IcurrencyType IcontractDataType.currency { get { return this.currency; } }

        IcustomerInfoType IcontractDataType.customer { get { return this.customer; } }

        IcontractDataTypePurchaseNoticeInfo IcontractDataType.purchaseNoticeInfo { get { return this.purchaseNoticeInfo; } }

        IcontractDataTypePurchaseTypeInfo IcontractDataType.purchaseTypeInfo { get { return this.purchaseTypeInfo; } }

        IsupplierMainType[] IcontractDataType.supplierInfo { get { supplierMainType[] value = this.supplierInfo; return value; } }

        bool IcontractDataType.ЕстьСубподрядчикиСМСП { get { return this.hasSubcontractorSpecified && this.hasSubcontractor; } }

        string IcontractDataType.СуммаДоговоровССубподрядчикамиСМСП { get { return this.subcontractorsTotal; } }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class contractDataTypePurchaseNoticeInfo : Costs.Eis.Scheme.SchemeInterfaces223.IcontractDataTypePurchaseNoticeInfo {
        
        private string guidField;
        
        private string purchaseNoticeNumberField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private string nameField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string purchaseNoticeNumber {
            get {
                return this.purchaseNoticeNumberField;
            }
            set {
                this.purchaseNoticeNumberField = value;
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
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class contractDocType : Costs.Eis.Scheme.SchemeInterfaces223.IContractChangeDoc {
        
        private string confirmingDocCodeField;
        
        private string confirmingDocCodeTitleField;
        
        private string protocolInfoGuidField;
        
        private string protocolNameField;
        
        private string additionalInfoField;
        
        private System.DateTime docDateField;
        
        private string docNumField;
        
        public string confirmingDocCode {
            get {
                return this.confirmingDocCodeField;
            }
            set {
                this.confirmingDocCodeField = value;
            }
        }
        
        public string confirmingDocCodeTitle {
            get {
                return this.confirmingDocCodeTitleField;
            }
            set {
                this.confirmingDocCodeTitleField = value;
            }
        }
        
        public string protocolInfoGuid {
            get {
                return this.protocolInfoGuidField;
            }
            set {
                this.protocolInfoGuidField = value;
            }
        }
        
        public string protocolName {
            get {
                return this.protocolNameField;
            }
            set {
                this.protocolNameField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime docDate {
            get {
                return this.docDateField;
            }
            set {
                this.docDateField = value;
            }
        }
        
        public string docNum {
            get {
                return this.docNumField;
            }
            set {
                this.docNumField = value;
            }
        }
    }
}
