using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Scheme223.Current {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class listInnovData {
        
        private string headerGuidField;
        
        private string guidField;
        
        private string parentIdField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private System.DateTime createDateTimeField;
        
        private customerInfoType customerField;
        
        private customerInfoType blockedCustomerField;
        
        private customerInfoType placerField;
        
        private System.DateTime publicationDateField;
        
        private bool publicationDateFieldSpecified;
        
        private listInnovStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private string modificationDescriptionField;
        
        private innovPositionType[] innovPositionsField;
        
        private documentListType attachmentsField;
        
        private bool hasOkdpRowsField;
        
        private bool hasOkdpRowsFieldSpecified;
        
        private bool hasOkpd2RowsField;
        
        private bool hasOkpd2RowsFieldSpecified;
        
        private byte[] signatureAuthorizedBodyField;
        
        public string headerGuid {
            get {
                return this.headerGuidField;
            }
            set {
                this.headerGuidField = value;
            }
        }
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string parentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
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
        
        public listInnovStatusType status {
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
        
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("innovPosition", IsNullable=false)]
        public innovPositionType[] innovPositions {
            get {
                return this.innovPositionsField;
            }
            set {
                this.innovPositionsField = value;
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
        
        public bool hasOkdpRows {
            get {
                return this.hasOkdpRowsField;
            }
            set {
                this.hasOkdpRowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasOkdpRowsSpecified {
            get {
                return this.hasOkdpRowsFieldSpecified;
            }
            set {
                this.hasOkdpRowsFieldSpecified = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class listGWSData {
        
        private string headerGuidField;
        
        private string guidField;
        
        private string parentIdField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private System.DateTime createDateTimeField;
        
        private customerInfoType customerField;
        
        private customerInfoType blockedCustomerField;
        
        private customerInfoType placerField;
        
        private System.DateTime publicationDateField;
        
        private bool publicationDateFieldSpecified;
        
        private listGWSStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private string modificationDescriptionField;
        
        private gwsPositionType[] gwsPositionsField;
        
        private documentListType attachmentsField;
        
        private bool hasOkdpRowsField;
        
        private bool hasOkdpRowsFieldSpecified;
        
        private bool hasOkpd2RowsField;
        
        private bool hasOkpd2RowsFieldSpecified;
        
        private System.DateTime validDateFromField;
        
        private bool validDateFromFieldSpecified;
        
        private System.DateTime validDateToField;
        
        private bool validDateToFieldSpecified;
        
        private byte[] signatureAuthorizedBodyField;
        
        public string headerGuid {
            get {
                return this.headerGuidField;
            }
            set {
                this.headerGuidField = value;
            }
        }
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string parentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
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
        
        public listGWSStatusType status {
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
        
        public string modificationDescription {
            get {
                return this.modificationDescriptionField;
            }
            set {
                this.modificationDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("gwsPosition", IsNullable=false)]
        public gwsPositionType[] gwsPositions {
            get {
                return this.gwsPositionsField;
            }
            set {
                this.gwsPositionsField = value;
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
        
        public bool hasOkdpRows {
            get {
                return this.hasOkdpRowsField;
            }
            set {
                this.hasOkdpRowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasOkdpRowsSpecified {
            get {
                return this.hasOkdpRowsFieldSpecified;
            }
            set {
                this.hasOkdpRowsFieldSpecified = value;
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
        
        public System.DateTime validDateFrom {
            get {
                return this.validDateFromField;
            }
            set {
                this.validDateFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validDateFromSpecified {
            get {
                return this.validDateFromFieldSpecified;
            }
            set {
                this.validDateFromFieldSpecified = value;
            }
        }
        
        public System.DateTime validDateTo {
            get {
                return this.validDateToField;
            }
            set {
                this.validDateToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validDateToSpecified {
            get {
                return this.validDateToFieldSpecified;
            }
            set {
                this.validDateToFieldSpecified = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseLotCancellationData {
        
        private string guidField;
        
        private string urlEISField;
        
        private string urlETPField;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private System.DateTime createDateTimeField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private customerInfoType placerField;
        
        private purchaseInfoType purchaseInfoField;
        
        private purchaseLotCancellationDataCancelledLot[] cancelledLotsField;
        
        private documentListType attachmentsField;
        
        private lotCancellationType descriptionTypeField;
        
        private bool emergencyField;
        
        private bool emergencyFieldSpecified;
        
        private System.DateTime cancelDateField;
        
        private bool cancelDateFieldSpecified;
        
        private string descriptionField;
        
        private byte[] signatureAuthorizedBodyField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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
        
        public string urlETP {
            get {
                return this.urlETPField;
            }
            set {
                this.urlETPField = value;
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
        
        public customerInfoType placer {
            get {
                return this.placerField;
            }
            set {
                this.placerField = value;
            }
        }
        
        public purchaseInfoType purchaseInfo {
            get {
                return this.purchaseInfoField;
            }
            set {
                this.purchaseInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("cancelledLot", IsNullable=false)]
        public purchaseLotCancellationDataCancelledLot[] cancelledLots {
            get {
                return this.cancelledLotsField;
            }
            set {
                this.cancelledLotsField = value;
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
        
        public lotCancellationType descriptionType {
            get {
                return this.descriptionTypeField;
            }
            set {
                this.descriptionTypeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime cancelDate {
            get {
                return this.cancelDateField;
            }
            set {
                this.cancelDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancelDateSpecified {
            get {
                return this.cancelDateFieldSpecified;
            }
            set {
                this.cancelDateFieldSpecified = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseLotCancellationDataCancelledLot {
        
        private string guidField;
        
        private int ordinalNumberField;
        
        private string subjectField;
        
        private bool jointLotField;
        
        private lotCancellationInfoType cancellationField;
        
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
        
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        public bool jointLot {
            get {
                return this.jointLotField;
            }
            set {
                this.jointLotField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseContractDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private string urlKisRmisField;
        
        private System.DateTime createDateTimeField;
        
        private System.DateTime contractCreateDateField;
        
        private lotLinkType lotField;
        
        private object[] itemsField;
        
        private string fulfillmentDateField;
        
        private purchaseInfoType purchaseInfoField;
        
        private customerInfoType placerField;
        
        private customerMainInfoType customerInfoField;
        
        private object itemField;
        
        private deliveryPlaceType deliveryPlaceField;
        
        private deliveryPlaceIndicationType deliveryPlaceIndicationField;
        
        private bool deliveryPlaceIndicationFieldSpecified;
        
        private contractItemType2[] contractItemsField;
        
        private purchaseContractTypeInfoType typeField;
        
        private string nameField;
        
        private string additionalInfoField;
        
        private System.DateTime publicationDateTimeField;
        
        private bool publicationDateTimeFieldSpecified;
        
        private purchaseContractStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private string modificationDescriptionField;
        
        private documentListType attachmentsField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime contractCreateDate {
            get {
                return this.contractCreateDateField;
            }
            set {
                this.contractCreateDateField = value;
            }
        }
        
        public lotLinkType lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("sum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("sumInfo", typeof(string))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        public string fulfillmentDate {
            get { return this.fulfillmentDateField; }
            set { this.fulfillmentDateField = value; }
        }

        public purchaseInfoType purchaseInfo {
            get {
                return this.purchaseInfoField;
            }
            set {
                this.purchaseInfoField = value;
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
        
        public customerMainInfoType customerInfo {
            get {
                return this.customerInfoField;
            }
            set {
                this.customerInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nonResidentInfo", typeof(nonResidentInfoType))]
        [System.Xml.Serialization.XmlElementAttribute("supplier", typeof(supplierInfoType1))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
        
        public deliveryPlaceIndicationType deliveryPlaceIndication {
            get {
                return this.deliveryPlaceIndicationField;
            }
            set {
                this.deliveryPlaceIndicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryPlaceIndicationSpecified {
            get {
                return this.deliveryPlaceIndicationFieldSpecified;
            }
            set {
                this.deliveryPlaceIndicationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("contractItem", IsNullable=false)]
        public contractItemType2[] contractItems {
            get {
                return this.contractItemsField;
            }
            set {
                this.contractItemsField = value;
            }
        }
        
        public purchaseContractTypeInfoType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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
        
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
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
        
        public purchaseContractStatusType status {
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
        
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName= "contractItemType", Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class contractItemType2 {
        
        private object itemField;
        
        private object item1Field;
        
        private okeiProductType okeiField;
        
        private decimal qtyField;

        private deliveryPlaceType deliveryPlaceField;

        private string additionalInfoField;

        private int ordinalNumberField;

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
        
        public deliveryPlaceType deliveryPlace {
            get {
                return this.deliveryPlaceField;
            }
            set {
                this.deliveryPlaceField = value;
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
        
        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
    }
}
