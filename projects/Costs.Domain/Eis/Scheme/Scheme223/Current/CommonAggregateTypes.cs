using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Scheme223.Current
{
	[GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/stopCommodity/1")]
	public class stopCommodityData {
		
		private string guidField;
		
		private System.DateTime publicationDateField;
		
		private decimal annualVolumeSMBField;
		
		private stopCommodityStatus statusField;
		
		private bool statusFieldSpecified;
		
		private decimal annualVolumePercentField;
		
		private string conclusionRegNumberField;
		
		private string planRegNumberField;
		
		private string planGuidField;
		
		private customerInfo2Type customerAgencyField;
		
		private string additionalInfoField;
		
		private stopCommodityItems1[] stopCommodityItemsField;
		
		private documentListType attachmentsField;
		
		public string guid {
			get {
				return this.guidField;
			}
			set {
				this.guidField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime publicationDate {
			get {
				return this.publicationDateField;
			}
			set {
				this.publicationDateField = value;
			}
		}
		
		public decimal annualVolumeSMB {
			get {
				return this.annualVolumeSMBField;
			}
			set {
				this.annualVolumeSMBField = value;
			}
		}
		
		public stopCommodityStatus status {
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
		
		public decimal annualVolumePercent {
			get {
				return this.annualVolumePercentField;
			}
			set {
				this.annualVolumePercentField = value;
			}
		}
		
		public string conclusionRegNumber {
			get {
				return this.conclusionRegNumberField;
			}
			set {
				this.conclusionRegNumberField = value;
			}
		}
		
		public string planRegNumber {
			get {
				return this.planRegNumberField;
			}
			set {
				this.planRegNumberField = value;
			}
		}
		
		public string planGuid {
			get {
				return this.planGuidField;
			}
			set {
				this.planGuidField = value;
			}
		}
		
		public customerInfo2Type customerAgency {
			get {
				return this.customerAgencyField;
			}
			set {
				this.customerAgencyField = value;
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
		
		[System.Xml.Serialization.XmlElementAttribute("stopCommodityItems")]
		public stopCommodityItems1[] stopCommodityItems {
			get {
				return this.stopCommodityItemsField;
			}
			set {
				this.stopCommodityItemsField = value;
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
	
	[GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(TypeName="stopCommodityItems", Namespace="http://zakupki.gov.ru/223fz/stopCommodity/1")]
	public class stopCommodityItems1 {
		
		private int ordinalNumberField;
		
		private string contractSubjectField;
		
		private decimal maximumContractPriceField;
		
		private currencyType currencyField;
		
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
		
		public decimal maximumContractPrice {
			get {
				return this.maximumContractPriceField;
			}
			set {
				this.maximumContractPriceField = value;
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
	}
	
	[GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/revenue/1")]
	public class revenueCancelDataType {
		
		private string guidField;
		
		private customerInfoType customerField;
		
		private string urlEISField;
		
		private string urlOOSField;
		
		private string urlVSRZField;
		
		private string revenueGuidField;
		
		private string revenueRegistrationNumberField;
		
		private revenueType typeField;
		
		private int periodYearField;
		
		private int periodQuarterField;
		
		private bool periodQuarterFieldSpecified;
		
		private System.DateTime cancelDateField;
		
		private string cancelReasonField;
		
		private System.DateTime createDateTimeField;
		
		private System.DateTime publicationDateTimeField;
		
		private bool publicationDateTimeFieldSpecified;
		
		private documentListType attachmentsField;
		
		public string guid {
			get {
				return this.guidField;
			}
			set {
				this.guidField = value;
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
		
		public string urlEIS {
			get {
				return this.urlEISField;
			}
			set {
				this.urlEISField = value;
			}
		}
		
		public string urlOOS {
			get {
				return this.urlOOSField;
			}
			set {
				this.urlOOSField = value;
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
		
		public string revenueGuid {
			get {
				return this.revenueGuidField;
			}
			set {
				this.revenueGuidField = value;
			}
		}
		
		public string revenueRegistrationNumber {
			get {
				return this.revenueRegistrationNumberField;
			}
			set {
				this.revenueRegistrationNumberField = value;
			}
		}
		
		public revenueType type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		public int periodYear {
			get {
				return this.periodYearField;
			}
			set {
				this.periodYearField = value;
			}
		}
		
		public int periodQuarter {
			get {
				return this.periodQuarterField;
			}
			set {
				this.periodQuarterField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool periodQuarterSpecified {
			get {
				return this.periodQuarterFieldSpecified;
			}
			set {
				this.periodQuarterFieldSpecified = value;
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
		
		public string cancelReason {
			get {
				return this.cancelReasonField;
			}
			set {
				this.cancelReasonField = value;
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
		
		public documentListType attachments {
			get {
				return this.attachmentsField;
			}
			set {
				this.attachmentsField = value;
			}
		}
	}
	
	[GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/revenue/1")]
	public class revenueDataType {
		
		private string guidField;
		
		private string registrationNumberField;
		
		private customerInfoType customerField;
		
		private customerInfoType blockedCustomerField;
		
		private string urlEISField;
		
		private string urlOOSField;
		
		private string urlVSRZField;
		
		private revenueStatusType statusField;
		
		private bool statusFieldSpecified;
		
		private long versionField;
		
		private bool versionFieldSpecified;
		
		private System.DateTime createDateTimeField;
		
		private string modificationDescriptionField;
		
		private System.DateTime modificationDateField;
		
		private bool modificationDateFieldSpecified;
		
		private System.DateTime publicationDateTimeField;
		
		private bool publicationDateTimeFieldSpecified;
		
		private revenueType typeField;
		
		private int periodYearField;
		
		private object[] itemsField;
		
		private ItemsChoiceType13[] itemsElementNameField;
		
		private documentsInfoType[] documentsInfoField;
		
		private decimal contributionField;
		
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
		
		public string urlEIS {
			get {
				return this.urlEISField;
			}
			set {
				this.urlEISField = value;
			}
		}
		
		public string urlOOS {
			get {
				return this.urlOOSField;
			}
			set {
				this.urlOOSField = value;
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
		
		public revenueStatusType status {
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
		
		public System.DateTime createDateTime {
			get {
				return this.createDateTimeField;
			}
			set {
				this.createDateTimeField = value;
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
		
		public revenueType type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		public int periodYear {
			get {
				return this.periodYearField;
			}
			set {
				this.periodYearField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("activitiesInfo", typeof(revenueDataTypeActivitiesInfo))]
		[System.Xml.Serialization.XmlElementAttribute("childRevenue", typeof(decimal))]
		[System.Xml.Serialization.XmlElementAttribute("commonRevenue", typeof(decimal))]
		[System.Xml.Serialization.XmlElementAttribute("mainOrganization", typeof(customerInfoType))]
		[System.Xml.Serialization.XmlElementAttribute("organizations", typeof(revenueDataTypeOrganizations))]
		[System.Xml.Serialization.XmlElementAttribute("participating", typeof(decimal))]
		[System.Xml.Serialization.XmlElementAttribute("periodQuarter", typeof(int))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
		public object[] Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ItemsChoiceType13[] ItemsElementName {
			get {
				return this.itemsElementNameField;
			}
			set {
				this.itemsElementNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("documentsInfo", IsNullable=false)]
		public documentsInfoType[] documentsInfo {
			get {
				return this.documentsInfoField;
			}
			set {
				this.documentsInfoField = value;
			}
		}
		
		public decimal contribution {
			get {
				return this.contributionField;
			}
			set {
				this.contributionField = value;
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
	
	[GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/revenue/1")]
	public class revenueDataTypeActivitiesInfo {
		
		private decimal revenueAmountField;
		
		private bool revenueAmountFieldSpecified;
		
		private decimal totalByActivityField;
		
		private activityTypeAmountType[] activityTypeAmountsField;
		
		public decimal revenueAmount {
			get {
				return this.revenueAmountField;
			}
			set {
				this.revenueAmountField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool revenueAmountSpecified {
			get {
				return this.revenueAmountFieldSpecified;
			}
			set {
				this.revenueAmountFieldSpecified = value;
			}
		}
		
		public decimal totalByActivity {
			get {
				return this.totalByActivityField;
			}
			set {
				this.totalByActivityField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("activityTypeAmount", IsNullable=false)]
		public activityTypeAmountType[] activityTypeAmounts {
			get {
				return this.activityTypeAmountsField;
			}
			set {
				this.activityTypeAmountsField = value;
			}
		}
	}
	
	[GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
	public class nsiPurchaseMethodDataType {
		
		private string guidField;
		
		private System.DateTime createDateTimeField;
		
		private System.DateTime changeDateTimeField;
		
		private bool changeDateTimeFieldSpecified;
		
		private System.DateTime startDateActiveField;
		
		private bool startDateActiveFieldSpecified;
		
		private System.DateTime endDateActiveField;
		
		private bool endDateActiveFieldSpecified;
		
		private businessStatusType businessStatusField;
		
		private long codeField;
		
		private string nameField;
		
		private long parentCodeField;
		
		private int orderNumberField;
		
		private bool isElectronicField;
		
		private customerMainInfoType creatorField;
		
		private bool extendedField;
		
		private bool competitiveField;
		
		private noticeTemplateType[] templatesField;
		
		private object itemField;
		
		private bool hasPhasesField;
		
		private bool typalField;
		
		private typalKindType typalKindField;
		
		private bool typalKindFieldSpecified;
		
		private bool lotOrientedField;
		
		private bool closedPurchaseField;
		
		public nsiPurchaseMethodDataType() {
			this.isElectronicField = false;
		}
		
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
		
		public System.DateTime changeDateTime {
			get {
				return this.changeDateTimeField;
			}
			set {
				this.changeDateTimeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool changeDateTimeSpecified {
			get {
				return this.changeDateTimeFieldSpecified;
			}
			set {
				this.changeDateTimeFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime startDateActive {
			get {
				return this.startDateActiveField;
			}
			set {
				this.startDateActiveField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool startDateActiveSpecified {
			get {
				return this.startDateActiveFieldSpecified;
			}
			set {
				this.startDateActiveFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date")]
		public System.DateTime endDateActive {
			get {
				return this.endDateActiveField;
			}
			set {
				this.endDateActiveField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool endDateActiveSpecified {
			get {
				return this.endDateActiveFieldSpecified;
			}
			set {
				this.endDateActiveFieldSpecified = value;
			}
		}
		
		public businessStatusType businessStatus {
			get {
				return this.businessStatusField;
			}
			set {
				this.businessStatusField = value;
			}
		}
		
		public long code {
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
		
		public long parentCode {
			get {
				return this.parentCodeField;
			}
			set {
				this.parentCodeField = value;
			}
		}
		
		public int orderNumber {
			get {
				return this.orderNumberField;
			}
			set {
				this.orderNumberField = value;
			}
		}
		
		public bool isElectronic {
			get {
				return this.isElectronicField;
			}
			set {
				this.isElectronicField = value;
			}
		}
		
		public customerMainInfoType creator {
			get {
				return this.creatorField;
			}
			set {
				this.creatorField = value;
			}
		}
		
		public bool extended {
			get {
				return this.extendedField;
			}
			set {
				this.extendedField = value;
			}
		}
		
		public bool competitive {
			get {
				return this.competitiveField;
			}
			set {
				this.competitiveField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("template", IsNullable=false)]
		public noticeTemplateType[] templates {
			get {
				return this.templatesField;
			}
			set {
				this.templatesField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("phases", typeof(purchasePhaseListType))]
		[System.Xml.Serialization.XmlElementAttribute("protocols", typeof(protocolListType))]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
		
		public bool hasPhases {
			get {
				return this.hasPhasesField;
			}
			set {
				this.hasPhasesField = value;
			}
		}
		
		public bool typal {
			get {
				return this.typalField;
			}
			set {
				this.typalField = value;
			}
		}
		
		public typalKindType typalKind {
			get {
				return this.typalKindField;
			}
			set {
				this.typalKindField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool typalKindSpecified {
			get {
				return this.typalKindFieldSpecified;
			}
			set {
				this.typalKindFieldSpecified = value;
			}
		}
		
		public bool lotOriented {
			get {
				return this.lotOrientedField;
			}
			set {
				this.lotOrientedField = value;
			}
		}
		
		public bool closedPurchase {
			get {
				return this.closedPurchaseField;
			}
			set {
				this.closedPurchaseField = value;
			}
		}
	}
	
	[GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
	public class noticeTemplateType : baseTemplateType {
		
		private templateExtendPurchaseTypes copyOfTypeField;
		
		private string hiddenFieldsField;
		
		private noticeTemplateFieldType[] fieldsField;
		
		public templateExtendPurchaseTypes copyOfType {
			get {
				return this.copyOfTypeField;
			}
			set {
				this.copyOfTypeField = value;
			}
		}
		
		public string hiddenFields {
			get {
				return this.hiddenFieldsField;
			}
			set {
				this.hiddenFieldsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("field", IsNullable=false)]
		public noticeTemplateFieldType[] fields {
			get {
				return this.fieldsField;
			}
			set {
				this.fieldsField = value;
			}
		}
	}
	
	[GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlIncludeAttribute(typeof(protocolTemplateFieldType))]
	[XmlIncludeAttribute(typeof(noticeTemplateFieldType))]
	[XmlIncludeAttribute(typeof(orderClauseTemplateFieldType))]
	[XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
	public abstract class baseTemplateFieldType {
		
		private long idField;
		
		private string nameField;
		
		private extendFieldType typeField;
		
		private string lengthField;
		
		private bool mandatoryField;
		
		private templateFieldPositionType positionField;
		
		private string typeInfoField;
		
		private string integrCodeField;
		
		private int indexNumberField;
		
		private string codeField;

        private templateTableType tableTypeField;
		
		public long id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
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
		
		public extendFieldType type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		public string length {
			get {
				return this.lengthField;
			}
			set {
				this.lengthField = value;
			}
		}
		
		public bool mandatory {
			get {
				return this.mandatoryField;
			}
			set {
				this.mandatoryField = value;
			}
		}
		
		public templateFieldPositionType position {
			get {
				return this.positionField;
			}
			set {
				this.positionField = value;
			}
		}
		
		public string typeInfo {
			get {
				return this.typeInfoField;
			}
			set {
				this.typeInfoField = value;
			}
		}
		
		public string integrCode {
			get {
				return this.integrCodeField;
			}
			set {
				this.integrCodeField = value;
			}
		}
		
		public int indexNumber {
			get {
				return this.indexNumberField;
			}
			set {
				this.indexNumberField = value;
			}
		}
		
		public string code {
			get {
				return this.codeField;
			}
			set {
				this.codeField = value;
			}
		}
		
		public templateTableType tableType {
			get {
				return this.tableTypeField;
			}
			set {
				this.tableTypeField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
	public class templateFieldPositionType {
		
		private long tabOrdinalField;
		
		private string tabNameField;
		
		private long sectionOrdinalField;
		
		private string sectionNameField;
		
		public long tabOrdinal {
			get {
				return this.tabOrdinalField;
			}
			set {
				this.tabOrdinalField = value;
			}
		}
		
		public string tabName {
			get {
				return this.tabNameField;
			}
			set {
				this.tabNameField = value;
			}
		}
		
		public long sectionOrdinal {
			get {
				return this.sectionOrdinalField;
			}
			set {
				this.sectionOrdinalField = value;
			}
		}
		
		public string sectionName {
			get {
				return this.sectionNameField;
			}
			set {
				this.sectionNameField = value;
			}
		}
	}
}
