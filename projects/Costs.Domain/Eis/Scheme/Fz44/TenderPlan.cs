/*
 * Describes tender-plan procurement data as plain classes that XmlSerializer maps to and from XML
 * elements in one shared schema namespace, each property becoming an element of the same name
 * unless an attribute renames it. Nested objects follow the element tree: special purchases hold
 * purchases, budget code info, pricing methods and modifications, while products carry a
 * classifier choice plus quantity or payment details. Value-type members are paired with ignored
 * Specified flags that decide whether they are written. Choice elements live in object-typed Item
 * members whose runtime type selects the element name.
 */
using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44{
	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017FinalPositionsType {
		/// <summary>
		/// Both children are references, so XmlSerializer leaves their elements out when they are
		/// null.
		/// </summary>
		public zfcs_tenderPlan2017FinalPositionsTypeOutcomeIndicators outcomeIndicators { get; set; }
		public zfcs_tenderPlan2017FinalPositionsTypeFinanceSupport financeSupport { get; set; }
	}

	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017FinalPositionsTypeOutcomeIndicators {
		public zfcs_tenderPlan2017FinanceResourcesType sumPushasesSmallBusiness { get; set; }
		public zfcs_tenderPlan2017FinanceResourcesType sumPushasesRequest { get; set; }
	}

	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017FinalPositionsTypeFinanceSupport {
		public zfcs_tenderPlan2017FinanceResourcesType financeSupportTotal { get; set; }
		public string yearTotal { get; set; }
	}

	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017SpecialPurchaseType {
		public zfcs_purchasePlanSpecialPurchaseRef type {get; set;}
		public string yearFinances { get; set; }
		public zfcs_purchasePlanFinanceResourcesType yearFinanceInfo { get;set;}
		/// <summary>
		/// Written as a purchases wrapper holding one purchase element per entry; a null array
		/// omits the wrapper, and IsNullable false makes null entries be skipped rather than
		/// written as nil elements.
		/// </summary>
		[XmlArrayItem("purchase", IsNullable = false)]
		public zfcs_tenderPlan2017SpecialPurchaseTypePurchase[] purchases {get;set;}
		public zfcs_tenderPlan2017SpecialPurchaseTypeDrugsTypeDetails drugsTypeDetails {get;set;}
		[XmlArrayItem("KBKInfo", IsNullable = false)]
		public zfcs_tenderPlan2017KBKsInfoTypeKBKInfo[] KBKsInfo {get;set;}
		[XmlArrayItem("methodFoundation", IsNullable = false)]
		public zfcs_tenderPlan2017MethodPriceFoundationType[] methodsFoundation {get;set;}
		public zfcs_tenderPlan2017SpecialPurchaseTypeSpecialPurchaseModification specialPurchaseModification {get;set;}
		public zfcs_purchasePlanPositionModificationStatusEnum specialPurchaseModificationStatus {get;set;}
		/// <summary>
		/// The status enum is written only when this flag is true; on reading, the serializer sets
		/// it for a present element, so a missing status stays distinguishable from the enum's
		/// default value.
		/// </summary>
		[XmlIgnore()]
		public bool specialPurchaseModificationStatusSpecified {get;set;}
	}
	
	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_purchasePlanSpecialPurchaseRef {
		public string code { get; set; }
		public string name { get; set; }
	}

	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017SpecialPurchaseTypePurchase {
		public string positionNumber { get; set; }
		public string extNumber { get; set; }
		public zfcs_tenderPlan2017PurchasePlanPositionRefType purchasePlanPositionInfo { get; set; }
		public zfcs_purchasePlanKVRRefType KVRInfo { get; set; }
		public string IKZ { get; set; }
		public string purchaseNumber { get; set; }
		public string yearFinances { get; set; }
		public zfcs_purchasePlanFinanceResourcesType yearFinanceInfo { get; set; }
		public zfcs_purchasePlanPositionModificationStatusEnum positionModificationStatus { get; set; }		
		/// <summary>
		/// Same pairing as on the special purchase: positionModificationStatus is emitted only when
		/// this is true.
		/// </summary>
		[XmlIgnore()]
		public bool positionModificationStatusSpecified { get; set; }
	}
	
	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017PurchasePlanPositionRefType {
		public string positionNumber { get; set; }
		public string extNumber { get; set; }
		public string purchasePlanIKZ { get; set; }
	}

	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017SpecialPurchaseTypeDrugsTypeDetails {
		private bool centralizedPurchasingField;
		private zfcs_organizationRef authorityOrgInfoField;
		/// <summary>
		/// XmlSerializer creates instances through this constructor, so a document without a
		/// centralizedPurchasing element deserializes as true rather than false.
		/// </summary>
		public zfcs_tenderPlan2017SpecialPurchaseTypeDrugsTypeDetails() {
			this.centralizedPurchasingField = true;
		}
		/// <summary>
		/// There is no Specified companion, so this bool is always written, false included.
		/// </summary>
		public bool centralizedPurchasing {
			get {
				return this.centralizedPurchasingField;
			}
			set {
				this.centralizedPurchasingField = value;
			}
		}
		public zfcs_organizationRef authorityOrgInfo {
			get {
				return this.authorityOrgInfoField;
			}
			set {
				this.authorityOrgInfoField = value;
			}
		}
	}

	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017MethodPriceFoundationType {
		/// <summary>
		/// The runtime type of Item picks the element: an enum value writes methodCh1St22Type, a
		/// MethodNotCh1St22 object writes methodNotCh1St22, and reading fills Item with whichever
		/// appeared; an object of any other type makes serialization fail.
		/// </summary>
		[XmlElement("methodCh1St22Type", typeof(zfcs_tenderPlan2017FoundMethodsEnum))]
		[XmlElement("methodNotCh1St22", typeof(zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22))]
		public object Item {get; set;}
		public string methodPriceFoundationText {get; set;}
	}

	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017MethodPriceFoundationTypeMethodNotCh1St22 {
		public string name { get; set; }
		public string inabilityFoundationText { get; set; }
	}

	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017SpecialPurchaseTypeSpecialPurchaseModification {
		public zfcs_tenderPlan2017PositionChangeReasonRef changeReason {	get; set; }
		public zfcs_tenderPlan2017PositionDecisionType decision {get;set;}
		public string description {get;set;}
		/// <summary>
		/// An int cannot be null, so the number is written only when modificationNumberSpecified is
		/// true; after reading, a false flag means the element was absent, not that it was 0.
		/// </summary>
		public int modificationNumber { get; set; }
		[XmlIgnore()]
		public bool modificationNumberSpecified { get; set; }
	}

	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017PositionChangeReasonRef {
		public string code { get; set; }
		public string name { get; set; }
	}

	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017PositionDecisionType {
		/// <summary>
		/// Both choices are bool, so the value's type cannot tell them apart; XmlChoiceIdentifier
		/// reads ItemElementName to pick the element name when writing and sets it when reading.
		/// For example, Item true with ItemElementName set to the purchaseCanceled member writes a
		/// purchaseCanceled element containing true.
		/// </summary>
		[XmlElement("purchaseCanceled", typeof(bool))]
		[XmlElement("purchaseChanged", typeof(bool))]
		[XmlChoiceIdentifier("ItemElementName")]
		public bool Item {	get; set; }
		/// <summary>
		/// Must be set together with Item before serializing, because it alone decides which of the
		/// two element names is used.
		/// </summary>
		[XmlIgnore()]
		public ItemChoiceType49 ItemElementName { get; set; }
	}

	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017PrefsReqsFoundationType {
		public string shortName { get; set; }
		public zfcs_tenderPlan2017PrefsReqsFoundationTypePrefsReqsGroup prefsReqsGroup {get;set;}
		public string name {get;set;}
		public string addInfo {get;set;}
		public string requirementFoundationText {get;set;}
	}

	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017PrefsReqsFoundationTypePrefsReqsGroup {
		public string code {get;set;}
		public string name {get;set;}
	}
	
	/// <summary>
	/// Same shape as zfcs_tenderPlan2017PrefsReqsFoundationTypePrefsReqsGroup but a distinct type,
	/// so an instance of one cannot be assigned where the other is expected.
	/// </summary>
	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017PrefsReqsTypePrefsReqsGroup {
		public string code {get;set;}
		public string name {get;set;}
	}

	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017ProductType {
		/// <summary>
		/// Only one classifier is held: a KTRU object writes a KTRU element and an OKPD2 object
		/// writes an OKPD2 element.
		/// </summary>
		[XmlElement("KTRU", typeof(zfcs_tenderPlan2017ProductTypeKTRU))]
		[XmlElement("OKPD2", typeof(zfcs_tenderPlan2017ProductTypeOKPD2))]
		public object Item {get;set;}
		public string productName {get;set;}
		public zfcs_OKEIRef productOKEI {get;set;}
		/// <summary>
		/// Items holds any mix and count of the four elements in array order, each entry's runtime
		/// type choosing its element name; a string entry always becomes productsAveragePrice. For
		/// example, entries of a string and a NumberType write productsAveragePrice then
		/// productsQuantityInfo.
		/// </summary>
		[XmlElement("productsAveragePrice", typeof(string))]
		[XmlElement("productsQuantityInfo", typeof(zfcs_tenderPlan2017NumberType))]
		[XmlElement("productsSumPaymentsInfo", typeof(zfcs_tenderPlan2017ProductTypeProductsSumPaymentsInfo))]
		[XmlElement("quantityUndefined", typeof(zfcs_tenderPlan2017ProductTypeQuantityUndefined))]
		public object[] Items {get;set;}
	}
	
	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017ProductTypeKTRU : zfcs_KTRURef {
		public zfcs_tenderPlan2017ProductTypeKTRUCharacteristics characteristics {
			get; set;
		}
	}

	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017ProductTypeKTRUCharacteristics {
		/// <summary>
		/// XmlElement on an array writes each entry as a repeated sibling element with no wrapper,
		/// unlike the wrapped characteristics array on the OKPD2 type.
		/// </summary>
		[XmlElement("characteristicsUsingReferenceInfo")]
		public zfcs_tenderPlan2017RefKtruCharacteristicType[] characteristicsUsingReferenceInfo {get; set;}
		[XmlElement("characteristicsUsingTextForm")]
		public zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristicsUsingTextForm {get;set;}
		public string addCharacteristicInfoReason {get;set;}
	}

	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017ProductTypeOKPD2 : zfcs_OKPD2Ref {
		/// <summary>
		/// Wrapped: one characteristics element contains a characteristicsUsingTextForm child per
		/// entry.
		/// </summary>
		[XmlArrayItem("characteristicsUsingTextForm", IsNullable = false)]
		public zfcs_tenderPlan2017ManualKtruCharacteristicType[] characteristics {get;set;}
		public string addCharacteristics {get;set;}
	}
	
	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_OKPD2Ref {
		public string code {get;set;}
		public string name {get;set;}
	}

	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017NumberType {
		/// <summary>
		/// Each decimal is written only when its Specified flag is true. Reading sets the flag for
		/// present elements, so an absent firstYear stays 0 with firstYearSpecified false, while an
		/// explicit 0 comes back with the flag true.
		/// </summary>
		public decimal total {get;set;}
		[XmlIgnore()]
		public bool totalSpecified {get;set;}
		public decimal currentYear {get;set;}
		[XmlIgnore()]
		public bool currentYearSpecified {get;set;}
		public decimal firstYear {get;set;}
		[XmlIgnore()]
		public bool firstYearSpecified {get;set;}
		public decimal secondYear {get;set;}
		[XmlIgnore()]
		public bool secondYearSpecified {get;set;}
		public decimal subsecYears {get;set;}
		[XmlIgnore()]
		public bool subsecYearsSpecified {get;set;}
	}

	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017ProductTypeProductsSumPaymentsInfo {
		/// <summary>
		/// Amounts here are strings, so absence is simply null and no Specified flags are needed;
		/// the text is neither parsed nor checked as a number.
		/// </summary>
		public string total {get;set;}
		public string currentYear {get;set;}
		public string firstYear {get;set;}
		public string secondYear {get;set;}
		public string subsecYears {get;set;}
	}
	
	[Serializable()]
	[XmlType(AnonymousType=true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017ProductTypeQuantityUndefined {
		/// <summary>
		/// Kept as raw element text, with no numeric conversion on read or write.
		/// </summary>
		public string price {get; set;}
	}	
	
	[Serializable()]
	[XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
	public class zfcs_tenderPlan2017ContractLifeCycleCaseRef {
		public string code {get;set;}
		public string name {get;set;}
	}
}
