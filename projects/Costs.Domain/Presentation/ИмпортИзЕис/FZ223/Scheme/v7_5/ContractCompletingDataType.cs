/* @Generated from xsd */
using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Costs.Eis.Scheme.SchemeInterfaces223;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class performanceContractDataType : contractCompletingDataType, IcontractCompletingDataType
    {
        private completingPositionsType positionsField;

        public completingPositionsType positions
        {
            get { return this.positionsField; }
            set { this.positionsField = value; }
        }

        public string contractCompletingStatusType_status => status.ToString();

        IcontractCompletingDataTypeContractInfo IcontractCompletingDataType.contractInfo => this.contractInfo;

        IcustomerInfoType IcontractCompletingDataType.customer => this.customer;
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class completingPositionsType
    {
        private completingPositionType[] positionField;

        private decimal totalField;

        private bool totalFieldSpecified;

        [XmlElement("position")]
        public completingPositionType[] position
        {
            get { return this.positionField; }
            set { this.positionField = value; }
        }

        public decimal total
        {
            get { return this.totalField; }
            set { this.totalField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool totalSpecified
        {
            get { return this.totalFieldSpecified; }
            set { this.totalFieldSpecified = value; }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class completingPositionType
    {
        private long ordinalField;

        private DateTime paymentDateField;

        private decimal priceField;

        private currencyType currencyField;

        private decimal currencyRateField;

        private bool currencyRateFieldSpecified;

        private decimal rubPriceField;

        private bool rubPriceFieldSpecified;

        private bool prepaidField;

        private docType[] docsField;

        public long ordinal
        {
            get { return this.ordinalField; }
            set { this.ordinalField = value; }
        }

        [XmlElementAttribute(DataType = "date")]
        public DateTime paymentDate
        {
            get { return this.paymentDateField; }
            set { this.paymentDateField = value; }
        }

        public decimal price
        {
            get { return this.priceField; }
            set { this.priceField = value; }
        }

        public currencyType currency
        {
            get { return this.currencyField; }
            set { this.currencyField = value; }
        }

        public decimal currencyRate
        {
            get { return this.currencyRateField; }
            set { this.currencyRateField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool currencyRateSpecified
        {
            get { return this.currencyRateFieldSpecified; }
            set { this.currencyRateFieldSpecified = value; }
        }

        public decimal rubPrice
        {
            get { return this.rubPriceField; }
            set { this.rubPriceField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool rubPriceSpecified
        {
            get { return this.rubPriceFieldSpecified; }
            set { this.rubPriceFieldSpecified = value; }
        }

        public bool prepaid
        {
            get { return this.prepaidField; }
            set { this.prepaidField = value; }
        }

        [XmlArrayItemAttribute("doc", IsNullable = false)]
        public docType[] docs
        {
            get { return this.docsField; }
            set { this.docsField = value; }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(performanceContractDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(contractCancellationDataType))]
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class contractCompletingDataType
    {
        private string guidField;

        private string registrationNumberField;

        private string urlOOSField;

        private bool terminationField;

        private bool terminationFieldSpecified;

        private string urlVSRZField;

        private DateTime createDateTimeField;

        private customerInfoType customerField;

        private customerInfoType placerField;

        private DateTime publicationDateField;

        private bool publicationDateFieldSpecified;

        private contractCompletingStatusType statusField;

        private bool statusFieldSpecified;

        private long versionField;

        private bool versionFieldSpecified;

        private bool completedField;

        private bool completedFieldSpecified;

        private string cancelReasonField;

        private string modificationDescriptionField;

        private documentListType attachmentsField;

        private bool hasPenaltyField;

        private string penaltyInfoField;

        private string contractRegNumberField;

        private contractCompletingDataTypeContractInfo contractInfoField;

        public string guid
        {
            get { return this.guidField; }
            set { this.guidField = value; }
        }

        public string registrationNumber
        {
            get { return this.registrationNumberField; }
            set { this.registrationNumberField = value; }
        }

        public string urlOOS
        {
            get { return this.urlOOSField; }
            set { this.urlOOSField = value; }
        }

        public bool termination
        {
            get { return this.terminationField; }
            set { this.terminationField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool terminationSpecified
        {
            get { return this.terminationFieldSpecified; }
            set { this.terminationFieldSpecified = value; }
        }

        public string urlVSRZ
        {
            get { return this.urlVSRZField; }
            set { this.urlVSRZField = value; }
        }

        public DateTime createDateTime
        {
            get { return this.createDateTimeField; }
            set { this.createDateTimeField = value; }
        }

        public customerInfoType customer
        {
            get { return this.customerField; }
            set { this.customerField = value; }
        }

        public customerInfoType placer
        {
            get { return this.placerField; }
            set { this.placerField = value; }
        }

        public DateTime publicationDate
        {
            get { return this.publicationDateField; }
            set { this.publicationDateField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool publicationDateSpecified
        {
            get { return this.publicationDateFieldSpecified; }
            set { this.publicationDateFieldSpecified = value; }
        }

        public contractCompletingStatusType status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get { return this.statusFieldSpecified; }
            set { this.statusFieldSpecified = value; }
        }

        public long version
        {
            get { return this.versionField; }
            set { this.versionField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool versionSpecified
        {
            get { return this.versionFieldSpecified; }
            set { this.versionFieldSpecified = value; }
        }

        public bool completed
        {
            get { return this.completedField; }
            set { this.completedField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool completedSpecified
        {
            get { return this.completedFieldSpecified; }
            set { this.completedFieldSpecified = value; }
        }

        public string cancelReason
        {
            get { return this.cancelReasonField; }
            set { this.cancelReasonField = value; }
        }

        public string modificationDescription
        {
            get { return this.modificationDescriptionField; }
            set { this.modificationDescriptionField = value; }
        }

        public documentListType attachments
        {
            get { return this.attachmentsField; }
            set { this.attachmentsField = value; }
        }

        public bool hasPenalty
        {
            get { return this.hasPenaltyField; }
            set { this.hasPenaltyField = value; }
        }

        public string penaltyInfo
        {
            get { return this.penaltyInfoField; }
            set { this.penaltyInfoField = value; }
        }

        public string contractRegNumber
        {
            get { return this.contractRegNumberField; }
            set { this.contractRegNumberField = value; }
        }

        public contractCompletingDataTypeContractInfo contractInfo
        {
            get { return this.contractInfoField; }
            set { this.contractInfoField = value; }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class docType : IdocType
    {
        private long ordinalField;

        private DateTime dateField;

        private bool dateFieldSpecified;

        private string codeField;

        private string nameField;

        private string numberField;

        private contractPositionLinkType contractPositionField;

        private okeiProductType okeiField;

        private decimal qtyField;

        public long ordinal
        {
            get { return this.ordinalField; }
            set { this.ordinalField = value; }
        }

        [XmlElementAttribute(DataType = "date")]
        public DateTime date
        {
            get { return this.dateField; }
            set { this.dateField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool dateSpecified
        {
            get { return this.dateFieldSpecified; }
            set { this.dateFieldSpecified = value; }
        }

        public string code
        {
            get { return this.codeField; }
            set { this.codeField = value; }
        }

        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        public string number
        {
            get { return this.numberField; }
            set { this.numberField = value; }
        }

        public contractPositionLinkType contractPosition
        {
            get { return this.contractPositionField; }
            set { this.contractPositionField = value; }
        }

        public okeiProductType okei
        {
            get { return this.okeiField; }
            set { this.okeiField = value; }
        }

        public decimal qty
        {
            get { return this.qtyField; }
            set { this.qtyField = value; }
        }

        public string country_code => string.Empty;

        public string country_name => string.Empty;

        public decimal? unitprice => default;

        public string _code => code;

        public string contractPosition_guid => contractPosition?.guid;

        public int? contractPosition_ordinalNumber => default;

        public string contractPosition_name => contractPosition?.name;

        public string contractPosition_okdp => contractPosition?.Items?.OfType<okdpProductType>().FirstOrDefault()?.code;

        public string contractPosition_okpd => contractPosition?.Items?.OfType<okpdProductType>().FirstOrDefault()?.code;

        public string contractPosition_okpd2 => contractPosition?.Items?.OfType<okpd2ProductType>().FirstOrDefault()?.code;

        public string okei_code => okei?.code;

        public decimal? totalrub => default;
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class positionType: IpositionType
    {
        private string guidField;

        private string nameField;

        private int ordinalNumberField;

        private object[] itemsField;

        private countryType countryField;

        private bool producerCountryField;

        private bool producerCountryFieldSpecified;

        private bool impossibleToDetermineAttrField;

        private bool impossibleToDetermineAttrFieldSpecified;

        private okeiProductType okeiField;

        private decimal qtyField;

        public string guid
        {
            get { return this.guidField; }
            set { this.guidField = value; }
        }

        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        public int ordinalNumber
        {
            get { return this.ordinalNumberField; }
            set { this.ordinalNumberField = value; }
        }

        [XmlElementAttribute("okdp", typeof(okdpProductType))]
        [XmlElementAttribute("okpd", typeof(okpdProductType))]
        [XmlElementAttribute("okpd2", typeof(okpd2ProductType))]
        public object[] Items
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }

        public countryType country
        {
            get { return this.countryField; }
            set { this.countryField = value; }
        }

        public bool producerCountry
        {
            get { return this.producerCountryField; }
            set { this.producerCountryField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool producerCountrySpecified
        {
            get { return this.producerCountryFieldSpecified; }
            set { this.producerCountryFieldSpecified = value; }
        }

        public bool impossibleToDetermineAttr
        {
            get { return this.impossibleToDetermineAttrField; }
            set { this.impossibleToDetermineAttrField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool impossibleToDetermineAttrSpecified
        {
            get { return this.impossibleToDetermineAttrFieldSpecified; }
            set { this.impossibleToDetermineAttrFieldSpecified = value; }
        }

        public okeiProductType okei
        {
            get { return this.okeiField; }
            set { this.okeiField = value; }
        }

        public decimal qty
        {
            get { return this.qtyField; }
            set { this.qtyField = value; }
        }

        IEnumerable<IcountryType> IpositionType.countriesOfOrigin => null;

        public string typeObjectPurchaseCode => string.Empty;

        public decimal? UnitPrice => default;

        public Iokpd2ProductType Okpd2 => Items?.OfType<okpd2ProductType>().FirstOrDefault();

        IcountryType IpositionType.country => country;

        IokeiProductType IpositionType.okei => okei;
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class supplierAddressType: IsupplierAddressType
    {
        private bool egrulEgripChangedField;

        private countryType countryField;

        private string postCodeField;

        private string oktmoField;

        private string oktmoNameField;

        private supplierAddressTypeRegion regionField;

        private string areaField;

        private string cityField;

        private string settlementField;

        private string streetField;

        private string emailField;

        private string phoneField;

        private string officeField;

        private string buildingField;

        private string houseField;

        private string planningStructureField;

        private string adminDivisionField;

        public bool egrulEgripChanged
        {
            get { return this.egrulEgripChangedField; }
            set { this.egrulEgripChangedField = value; }
        }

        public countryType country
        {
            get { return this.countryField; }
            set { this.countryField = value; }
        }

        public string postCode
        {
            get { return this.postCodeField; }
            set { this.postCodeField = value; }
        }

        public string oktmo
        {
            get { return this.oktmoField; }
            set { this.oktmoField = value; }
        }

        public string oktmoName
        {
            get { return this.oktmoNameField; }
            set { this.oktmoNameField = value; }
        }

        public supplierAddressTypeRegion region
        {
            get { return this.regionField; }
            set { this.regionField = value; }
        }

        public string area
        {
            get { return this.areaField; }
            set { this.areaField = value; }
        }

        public string city
        {
            get { return this.cityField; }
            set { this.cityField = value; }
        }

        public string settlement
        {
            get { return this.settlementField; }
            set { this.settlementField = value; }
        }

        public string street
        {
            get { return this.streetField; }
            set { this.streetField = value; }
        }

        public string email
        {
            get { return this.emailField; }
            set { this.emailField = value; }
        }

        public string phone
        {
            get { return this.phoneField; }
            set { this.phoneField = value; }
        }

        public string office
        {
            get { return this.officeField; }
            set { this.officeField = value; }
        }

        public string building
        {
            get { return this.buildingField; }
            set { this.buildingField = value; }
        }

        public string house
        {
            get { return this.houseField; }
            set { this.houseField = value; }
        }

        public string planningStructure
        {
            get { return this.planningStructureField; }
            set { this.planningStructureField = value; }
        }

        public string adminDivision
        {
            get { return this.adminDivisionField; }
            set { this.adminDivisionField = value; }
        }

        IcountryType IsupplierAddressType.country => country;

        string IsupplierAddressType.regionCode => region?.code;

        string IsupplierAddressType.regionName => region?.name;
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class subcontractorInfoDataTypeContractInfo {
        
        private string contractInfoRegNumberField;
        
        private string agencyNameField;
        
        private string supplierNameField;
        
        private System.DateTime contractDateField;
        
        private string contractSubjectField;
        
        public string contractInfoRegNumber {
            get {
                return this.contractInfoRegNumberField;
            }
            set {
                this.contractInfoRegNumberField = value;
            }
        }
        
        public string agencyName {
            get {
                return this.agencyNameField;
            }
            set {
                this.agencyNameField = value;
            }
        }
        
        public string supplierName {
            get {
                return this.supplierNameField;
            }
            set {
                this.supplierNameField = value;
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
        
        public string contractSubject {
            get {
                return this.contractSubjectField;
            }
            set {
                this.contractSubjectField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class supplierMainType: IsupplierMainType
    {
        private string nameField;

        private string shortNameField;

        private string brandNameField;

        private string additionalFullNameField;

        private string innField;

        private string kppField;

        private string okpoField;

        private string codeField;

        private string additionalCodeField;

        private string additionalInfoField;

        private supplierType typeField;

        private bool providerField;

        private string providerCodeField;

        private bool subcontractorField;

        private string subcontractorCodeField;

        private bool individualField;

        private bool individualFieldSpecified;

        private bool nonResidentField;

        private DateTime registrationDateField;

        private bool registrationDateFieldSpecified;

        private bool taxField;

        private bool taxFieldSpecified;

        private string okopfField;

        private string okopfNameField;

        private supplierAddressType addressField;

        private supplierAddressType addressRfField;

        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        public string shortName
        {
            get { return this.shortNameField; }
            set { this.shortNameField = value; }
        }

        public string brandName
        {
            get { return this.brandNameField; }
            set { this.brandNameField = value; }
        }

        public string additionalFullName
        {
            get { return this.additionalFullNameField; }
            set { this.additionalFullNameField = value; }
        }

        public string inn
        {
            get { return this.innField; }
            set { this.innField = value; }
        }

        public string kpp
        {
            get { return this.kppField; }
            set { this.kppField = value; }
        }

        public string okpo
        {
            get { return this.okpoField; }
            set { this.okpoField = value; }
        }

        public string code
        {
            get { return this.codeField; }
            set { this.codeField = value; }
        }

        public string additionalCode
        {
            get { return this.additionalCodeField; }
            set { this.additionalCodeField = value; }
        }

        public string additionalInfo
        {
            get { return this.additionalInfoField; }
            set { this.additionalInfoField = value; }
        }

        public supplierType type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        public bool provider
        {
            get { return this.providerField; }
            set { this.providerField = value; }
        }

        public string providerCode
        {
            get { return this.providerCodeField; }
            set { this.providerCodeField = value; }
        }

        public bool subcontractor
        {
            get { return this.subcontractorField; }
            set { this.subcontractorField = value; }
        }

        public string subcontractorCode
        {
            get { return this.subcontractorCodeField; }
            set { this.subcontractorCodeField = value; }
        }

        public bool individual
        {
            get { return this.individualField; }
            set { this.individualField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool individualSpecified
        {
            get { return this.individualFieldSpecified; }
            set { this.individualFieldSpecified = value; }
        }

        public bool nonResident
        {
            get { return this.nonResidentField; }
            set { this.nonResidentField = value; }
        }

        [XmlElementAttribute(DataType = "date")]
        public DateTime registrationDate
        {
            get { return this.registrationDateField; }
            set { this.registrationDateField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool registrationDateSpecified
        {
            get { return this.registrationDateFieldSpecified; }
            set { this.registrationDateFieldSpecified = value; }
        }

        public bool tax
        {
            get { return this.taxField; }
            set { this.taxField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool taxSpecified
        {
            get { return this.taxFieldSpecified; }
            set { this.taxFieldSpecified = value; }
        }

        public string okopf
        {
            get { return this.okopfField; }
            set { this.okopfField = value; }
        }

        public string okopfName
        {
            get { return this.okopfNameField; }
            set { this.okopfNameField = value; }
        }

        public supplierAddressType address
        {
            get { return this.addressField; }
            set { this.addressField = value; }
        }

        public supplierAddressType addressRf
        {
            get { return this.addressRfField; }
            set { this.addressRfField = value; }
        }

        IsupplierAddressType IsupplierMainType.address => address;

        IsupplierAddressType IsupplierMainType.addressRf => addressRf;

        supplierTypeEnum IsupplierMainType.type => type != default(supplierType) ? supplierTypeEnum.P : supplierTypeEnum.L;
    }


}
