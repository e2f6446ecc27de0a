using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Scheme223.Current {
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseRejectionDataType {
        private string guidField;
        private DateTime createDateTimeField;
        private string urlEISField;
        private string urlVSRZField;
        private string urlKisRmisField;
        private string cancelNoticeRegistrationNumberField;
        private string nameField;
        private long purchaseMethodCodeField;
        private bool purchaseMethodCodeFieldSpecified;
        private string purchaseCodeNameField;
        private DateTime publicationDateTimeField;
        private bool publicationDateTimeFieldSpecified;
        private DateTime rejectionDateField;
        private string causeForRejectionField;
        private customerInfoType placerField;
        private documentListType attachmentsField;
        private bool emergencyField;
        private bool emergencyFieldSpecified;
        private byte[] signatureAuthorizedBodyField;

        public string guid {
            get { return guidField; }
            set { guidField = value; }
        }

        public DateTime createDateTime {
            get { return createDateTimeField; }
            set { createDateTimeField = value; }
        }

        public string urlEIS {
            get { return urlEISField; }
            set { urlEISField = value; }
        }

        public string urlVSRZ {
            get { return urlVSRZField; }
            set { urlVSRZField = value; }
        }

        public string urlKisRmis {
            get { return urlKisRmisField; }
            set { urlKisRmisField = value; }
        }

        public string cancelNoticeRegistrationNumber {
            get { return cancelNoticeRegistrationNumberField; }
            set { cancelNoticeRegistrationNumberField = value; }
        }

        public string name {
            get { return nameField; }
            set { nameField = value; }
        }

        public long purchaseMethodCode {
            get { return purchaseMethodCodeField; }
            set { purchaseMethodCodeField = value; }
        }

        [XmlIgnore]
        public bool purchaseMethodCodeSpecified {
            get { return purchaseMethodCodeFieldSpecified; }
            set { purchaseMethodCodeFieldSpecified = value; }
        }

        public string purchaseCodeName {
            get { return purchaseCodeNameField; }
            set { purchaseCodeNameField = value; }
        }

        public DateTime publicationDateTime {
            get { return publicationDateTimeField; }
            set { publicationDateTimeField = value; }
        }

        [XmlIgnore]
        public bool publicationDateTimeSpecified {
            get { return publicationDateTimeFieldSpecified; }
            set { publicationDateTimeFieldSpecified = value; }
        }

        public DateTime rejectionDate {
            get { return rejectionDateField; }
            set { rejectionDateField = value; }
        }

        public string causeForRejection {
            get { return causeForRejectionField; }
            set { causeForRejectionField = value; }
        }

        public customerInfoType placer {
            get { return placerField; }
            set { placerField = value; }
        }

        public documentListType attachments {
            get { return attachmentsField; }
            set { attachmentsField = value; }
        }

        public bool emergency {
            get { return emergencyField; }
            set { emergencyField = value; }
        }

        [XmlIgnore]
        public bool emergencySpecified {
            get { return emergencyFieldSpecified; }
            set { emergencyFieldSpecified = value; }
        }

        [XmlElement(DataType = "base64Binary")]
        public byte[] signatureAuthorizedBody {
            get { return signatureAuthorizedBodyField; }
            set { signatureAuthorizedBodyField = value; }
        }
    }

    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolLotAllocationData {
        private string guidField;
        private string urlEISField;
        private string urlETPField;
        private string urlVSRZField;
        private string urlKisRmisField;
        private DateTime createDateTimeField;
        private DateTime publicationDateTimeField;
        private bool publicationDateTimeFieldSpecified;
        private purchaseInfoType purchaseInfoField;
        private protocolRequisitesType2 protocolRequisitesField;
        private protocolLotAllocationDataAllocatedLot[] allocatedLotsField;
        private documentListType attachmentsField;
        private byte[] signatureAuthorizedBodyField;

        public string guid {
            get { return guidField; }
            set { guidField = value; }
        }

        public string urlEIS {
            get { return urlEISField; }
            set { urlEISField = value; }
        }

        public string urlETP {
            get { return urlETPField; }
            set { urlETPField = value; }
        }

        public string urlVSRZ {
            get { return urlVSRZField; }
            set { urlVSRZField = value; }
        }

        public string urlKisRmis {
            get { return urlKisRmisField; }
            set { urlKisRmisField = value; }
        }

        public DateTime createDateTime {
            get { return createDateTimeField; }
            set { createDateTimeField = value; }
        }

        public DateTime publicationDateTime {
            get { return publicationDateTimeField; }
            set { publicationDateTimeField = value; }
        }

        [XmlIgnore]
        public bool publicationDateTimeSpecified {
            get { return publicationDateTimeFieldSpecified; }
            set { publicationDateTimeFieldSpecified = value; }
        }

        public purchaseInfoType purchaseInfo {
            get { return purchaseInfoField; }
            set { purchaseInfoField = value; }
        }

        public protocolRequisitesType2 protocolRequisites {
            get { return protocolRequisitesField; }
            set { protocolRequisitesField = value; }
        }

        [XmlArrayItem("allocatedLot", IsNullable = false)]
        public protocolLotAllocationDataAllocatedLot[] allocatedLots {
            get { return allocatedLotsField; }
            set { allocatedLotsField = value; }
        }

        public documentListType attachments {
            get { return attachmentsField; }
            set { attachmentsField = value; }
        }

        [XmlElement(DataType = "base64Binary")]
        public byte[] signatureAuthorizedBody {
            get { return signatureAuthorizedBodyField; }
            set { signatureAuthorizedBodyField = value; }
        }
    }

    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class volumeInnovPurchaseData {
        private string headerGuidField;
        private string guidField;
        private string parentIdField;
        private string urlEISField;
        private string urlVSRZField;
        private string urlKisRmisField;
        private DateTime createDateTimeField;
        private customerInfoType customerField;
        private customerInfoType blockedCustomerField;
        private customerInfoType placerField;
        private DateTime publicationDateField;
        private bool publicationDateFieldSpecified;
        private volumePurchaseStatusType statusField;
        private bool statusFieldSpecified;
        private long versionField;
        private string modificationDescriptionField;
        private int yearField;
        private purchaseIndicatorType[] purchaseIndicatorListTypeField;
        private documentListType attachmentsField;
        private bool notBuyInnovIn2015Field;
        private bool notBuyInnovIn2015FieldSpecified;
        private decimal sgozRepPerField;
        private bool sgozRepPerFieldSpecified;
        private decimal sgozNotBuyP71352RepPerField;
        private bool sgozNotBuyP71352RepPerFieldSpecified;
        private decimal sgozLastYearField;
        private bool sgozLastYearFieldSpecified;
        private decimal sgozNotBuyP71352LastPerField;
        private bool sgozNotBuyP71352LastPerFieldSpecified;

        public string headerGuid {
            get { return headerGuidField; }
            set { headerGuidField = value; }
        }

        public string guid {
            get { return guidField; }
            set { guidField = value; }
        }

        public string parentId {
            get { return parentIdField; }
            set { parentIdField = value; }
        }

        public string urlEIS {
            get { return urlEISField; }
            set { urlEISField = value; }
        }

        public string urlVSRZ {
            get { return urlVSRZField; }
            set { urlVSRZField = value; }
        }

        public string urlKisRmis {
            get { return urlKisRmisField; }
            set { urlKisRmisField = value; }
        }

        public DateTime createDateTime {
            get { return createDateTimeField; }
            set { createDateTimeField = value; }
        }

        public customerInfoType customer {
            get { return customerField; }
            set { customerField = value; }
        }

        public customerInfoType blockedCustomer {
            get { return blockedCustomerField; }
            set { blockedCustomerField = value; }
        }

        public customerInfoType placer {
            get { return placerField; }
            set { placerField = value; }
        }

        public DateTime publicationDate {
            get { return publicationDateField; }
            set { publicationDateField = value; }
        }

        [XmlIgnore]
        public bool publicationDateSpecified {
            get { return publicationDateFieldSpecified; }
            set { publicationDateFieldSpecified = value; }
        }

        public volumePurchaseStatusType status {
            get { return statusField; }
            set { statusField = value; }
        }

        [XmlIgnore]
        public bool statusSpecified {
            get { return statusFieldSpecified; }
            set { statusFieldSpecified = value; }
        }

        public long version {
            get { return versionField; }
            set { versionField = value; }
        }

        public string modificationDescription {
            get { return modificationDescriptionField; }
            set { modificationDescriptionField = value; }
        }

        public int year {
            get { return yearField; }
            set { yearField = value; }
        }

        [XmlArrayItem(IsNullable = false)]
        public purchaseIndicatorType[] purchaseIndicatorListType {
            get { return purchaseIndicatorListTypeField; }
            set { purchaseIndicatorListTypeField = value; }
        }

        public documentListType attachments {
            get { return attachmentsField; }
            set { attachmentsField = value; }
        }

        public bool notBuyInnovIn2015 {
            get { return notBuyInnovIn2015Field; }
            set { notBuyInnovIn2015Field = value; }
        }

        [XmlIgnore]
        public bool notBuyInnovIn2015Specified {
            get { return notBuyInnovIn2015FieldSpecified; }
            set { notBuyInnovIn2015FieldSpecified = value; }
        }

        public decimal sgozRepPer {
            get { return sgozRepPerField; }
            set { sgozRepPerField = value; }
        }

        [XmlIgnore]
        public bool sgozRepPerSpecified {
            get { return sgozRepPerFieldSpecified; }
            set { sgozRepPerFieldSpecified = value; }
        }

        public decimal sgozNotBuyP71352RepPer {
            get { return sgozNotBuyP71352RepPerField; }
            set { sgozNotBuyP71352RepPerField = value; }
        }

        [XmlIgnore]
        public bool sgozNotBuyP71352RepPerSpecified {
            get { return sgozNotBuyP71352RepPerFieldSpecified; }
            set { sgozNotBuyP71352RepPerFieldSpecified = value; }
        }

        public decimal sgozLastYear {
            get { return sgozLastYearField; }
            set { sgozLastYearField = value; }
        }

        [XmlIgnore]
        public bool sgozLastYearSpecified {
            get { return sgozLastYearFieldSpecified; }
            set { sgozLastYearFieldSpecified = value; }
        }

        public decimal sgozNotBuyP71352LastPer {
            get { return sgozNotBuyP71352LastPerField; }
            set { sgozNotBuyP71352LastPerField = value; }
        }

        [XmlIgnore]
        public bool sgozNotBuyP71352LastPerSpecified {
            get { return sgozNotBuyP71352LastPerFieldSpecified; }
            set { sgozNotBuyP71352LastPerFieldSpecified = value; }
        }
    }

    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseIndicatorType {
        private string codeField;
        private string numberField;
        private string nameField;
        private decimal volumeField;
        private bool volumeFieldSpecified;
        private string countField;
        private decimal volumeRepYearField;
        private bool volumeRepYearFieldSpecified;
        private string countPrevRepYearField;
        private decimal percentField;
        private bool percentFieldSpecified;
        private purchaseIndicatorValuesType contractsEISField;
        private purchaseIndicatorValuesType contractsNotEISField;

        public string code {
            get { return codeField; }
            set { codeField = value; }
        }

        public string number {
            get { return numberField; }
            set { numberField = value; }
        }

        public string name {
            get { return nameField; }
            set { nameField = value; }
        }

        public decimal volume {
            get { return volumeField; }
            set { volumeField = value; }
        }

        [XmlIgnore]
        public bool volumeSpecified {
            get { return volumeFieldSpecified; }
            set { volumeFieldSpecified = value; }
        }

        [XmlElement(DataType = "integer")]
        public string count {
            get { return countField; }
            set { countField = value; }
        }

        public decimal volumeRepYear {
            get { return volumeRepYearField; }
            set { volumeRepYearField = value; }
        }

        [XmlIgnore]
        public bool volumeRepYearSpecified {
            get { return volumeRepYearFieldSpecified; }
            set { volumeRepYearFieldSpecified = value; }
        }

        [XmlElement(DataType = "integer")]
        public string countPrevRepYear {
            get { return countPrevRepYearField; }
            set { countPrevRepYearField = value; }
        }

        public decimal percent {
            get { return percentField; }
            set { percentField = value; }
        }

        [XmlIgnore]
        public bool percentSpecified {
            get { return percentFieldSpecified; }
            set { percentFieldSpecified = value; }
        }

        public purchaseIndicatorValuesType contractsEIS {
            get { return contractsEISField; }
            set { contractsEISField = value; }
        }

        public purchaseIndicatorValuesType contractsNotEIS {
            get { return contractsNotEISField; }
            set { contractsNotEISField = value; }
        }
    }

    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseIndicatorValuesType {
        private decimal volumeField;
        private bool volumeFieldSpecified;
        private string countField;
        private decimal volumeRepYearField;
        private bool volumeRepYearFieldSpecified;
        private string countPrevRepYearField;

        public decimal volume {
            get { return volumeField; }
            set { volumeField = value; }
        }

        [XmlIgnore]
        public bool volumeSpecified {
            get { return volumeFieldSpecified; }
            set { volumeFieldSpecified = value; }
        }

        [XmlElement(DataType = "integer")]
        public string count {
            get { return countField; }
            set { countField = value; }
        }

        public decimal volumeRepYear {
            get { return volumeRepYearField; }
            set { volumeRepYearField = value; }
        }

        [XmlIgnore]
        public bool volumeRepYearSpecified {
            get { return volumeRepYearFieldSpecified; }
            set { volumeRepYearFieldSpecified = value; }
        }

        [XmlElement(DataType = "integer")]
        public string countPrevRepYear {
            get { return countPrevRepYearField; }
            set { countPrevRepYearField = value; }
        }
    }

    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class volumeMonitoringData {
        private string guidField;
        private string urlEISField;
        private string urlVSRZField;
        private DateTime createDateTimeField;
        private customerInfoType placerField;
        private DateTime publicationDateField;
        private bool publicationDateFieldSpecified;
        private volumePurchaseStatusType statusField;
        private bool statusFieldSpecified;
        private long versionField;
        private string modificationDescriptionField;
        private int yearField;
        private int numberOfAgenciesField;
        private monitoringIndicatorType[] monitoringIndicatorListTypeField;
        private monitoringInconsistencyType[] monitoringInconsistencyListTypeField;
        private documentListType attachmentsField;

        public string guid {
            get { return guidField; }
            set { guidField = value; }
        }

        public string urlEIS {
            get { return urlEISField; }
            set { urlEISField = value; }
        }

        public string urlVSRZ {
            get { return urlVSRZField; }
            set { urlVSRZField = value; }
        }

        public DateTime createDateTime {
            get { return createDateTimeField; }
            set { createDateTimeField = value; }
        }

        public customerInfoType placer {
            get { return placerField; }
            set { placerField = value; }
        }

        public DateTime publicationDate {
            get { return publicationDateField; }
            set { publicationDateField = value; }
        }

        [XmlIgnore]
        public bool publicationDateSpecified {
            get { return publicationDateFieldSpecified; }
            set { publicationDateFieldSpecified = value; }
        }

        public volumePurchaseStatusType status {
            get { return statusField; }
            set { statusField = value; }
        }

        [XmlIgnore]
        public bool statusSpecified {
            get { return statusFieldSpecified; }
            set { statusFieldSpecified = value; }
        }

        public long version {
            get { return versionField; }
            set { versionField = value; }
        }

        public string modificationDescription {
            get { return modificationDescriptionField; }
            set { modificationDescriptionField = value; }
        }

        public int year {
            get { return yearField; }
            set { yearField = value; }
        }

        public int numberOfAgencies {
            get { return numberOfAgenciesField; }
            set { numberOfAgenciesField = value; }
        }

        [XmlArrayItem(IsNullable = false)]
        public monitoringIndicatorType[] monitoringIndicatorListType {
            get { return monitoringIndicatorListTypeField; }
            set { monitoringIndicatorListTypeField = value; }
        }

        [XmlArrayItem(IsNullable = false)]
        public monitoringInconsistencyType[] monitoringInconsistencyListType {
            get { return monitoringInconsistencyListTypeField; }
            set { monitoringInconsistencyListTypeField = value; }
        }

        public documentListType attachments {
            get { return attachmentsField; }
            set { attachmentsField = value; }
        }
    }

    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class monitoringIndicatorType {
        private string codeField;
        private string numberField;
        private string nameField;
        private decimal valueField;
        private bool valueFieldSpecified;

        public string code {
            get { return codeField; }
            set { codeField = value; }
        }

        public string number {
            get { return numberField; }
            set { numberField = value; }
        }

        public string name {
            get { return nameField; }
            set { nameField = value; }
        }

        public decimal value {
            get { return valueField; }
            set { valueField = value; }
        }

        [XmlIgnore]
        public bool valueSpecified {
            get { return valueFieldSpecified; }
            set { valueFieldSpecified = value; }
        }
    }

    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class monitoringInconsistencyType {
        private string codeField;
        private string nameField;
        private decimal valueField;
        private bool valueFieldSpecified;

        public string code {
            get { return codeField; }
            set { codeField = value; }
        }

        public string name {
            get { return nameField; }
            set { nameField = value; }
        }

        public decimal value {
            get { return valueField; }
            set { valueField = value; }
        }

        [XmlIgnore]
        public bool valueSpecified {
            get { return valueFieldSpecified; }
            set { valueFieldSpecified = value; }
        }
    }

    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public class volumePurchaseData {
        private string headerGuidField;
        private string guidField;
        private string parentIdField;
        private string urlEISField;
        private int purchaseIndicatorVersionField;
        private bool purchaseIndicatorVersionFieldSpecified;
        private string urlVSRZField;
        private string urlKisRmisField;
        private DateTime createDateTimeField;
        private customerInfoType customerField;
        private customerInfoType blockedCustomerField;
        private customerInfoType placerField;
        private DateTime publicationDateField;
        private bool publicationDateFieldSpecified;
        private volumePurchaseStatusType statusField;
        private bool statusFieldSpecified;
        private long versionField;
        private string modificationDescriptionField;
        private int yearField;
        private purchaseIndicatorType[] purchaseIndicatorListTypeField;
        private documentListType attachmentsField;

        public string headerGuid {
            get { return headerGuidField; }
            set { headerGuidField = value; }
        }

        public string guid {
            get { return guidField; }
            set { guidField = value; }
        }

        public string parentId {
            get { return parentIdField; }
            set { parentIdField = value; }
        }

        public string urlEIS {
            get { return urlEISField; }
            set { urlEISField = value; }
        }

        public int purchaseIndicatorVersion {
            get { return purchaseIndicatorVersionField; }
            set { purchaseIndicatorVersionField = value; }
        }

        [XmlIgnore]
        public bool purchaseIndicatorVersionSpecified {
            get { return purchaseIndicatorVersionFieldSpecified; }
            set { purchaseIndicatorVersionFieldSpecified = value; }
        }

        public string urlVSRZ {
            get { return urlVSRZField; }
            set { urlVSRZField = value; }
        }

        public string urlKisRmis {
            get { return urlKisRmisField; }
            set { urlKisRmisField = value; }
        }

        public DateTime createDateTime {
            get { return createDateTimeField; }
            set { createDateTimeField = value; }
        }

        public customerInfoType customer {
            get { return customerField; }
            set { customerField = value; }
        }

        public customerInfoType blockedCustomer {
            get { return blockedCustomerField; }
            set { blockedCustomerField = value; }
        }

        public customerInfoType placer {
            get { return placerField; }
            set { placerField = value; }
        }

        public DateTime publicationDate {
            get { return publicationDateField; }
            set { publicationDateField = value; }
        }

        [XmlIgnore]
        public bool publicationDateSpecified {
            get { return publicationDateFieldSpecified; }
            set { publicationDateFieldSpecified = value; }
        }

        public volumePurchaseStatusType status {
            get { return statusField; }
            set { statusField = value; }
        }

        [XmlIgnore]
        public bool statusSpecified {
            get { return statusFieldSpecified; }
            set { statusFieldSpecified = value; }
        }

        public long version {
            get { return versionField; }
            set { versionField = value; }
        }

        public string modificationDescription {
            get { return modificationDescriptionField; }
            set { modificationDescriptionField = value; }
        }

        public int year {
            get { return yearField; }
            set { yearField = value; }
        }

        [XmlArrayItem(IsNullable = false)]
        public purchaseIndicatorType[] purchaseIndicatorListType {
            get { return purchaseIndicatorListTypeField; }
            set { purchaseIndicatorListTypeField = value; }
        }

        public documentListType attachments {
            get { return attachmentsField; }
            set { attachmentsField = value; }
        }
    }
}
