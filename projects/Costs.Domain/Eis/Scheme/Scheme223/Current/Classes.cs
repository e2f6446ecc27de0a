using System.Collections.Generic;
using System.Linq;
using Costs.Tools.Core;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Eis.Scheme.Scheme223.Current {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class positionType : Scheme.SchemeInterfaces223.IpositionType{
        private string guidField;
        private string nameField;
        private int ordinalNumberField;
        private object[] itemsField;
        private typeObjectPurchaseType typeObjectPurchaseField;
        private bool typeObjectPurchaseFieldSpecified;
        private countryType[] countriesOfOriginField;
        private bool lotItemNationalRegimeField;
        private bool lotItemNationalRegimeFieldSpecified;
        private nationalRegimeType nationalRegimeField;
        private countryType countryManufacturerField;
        private typeProvisionType typeProvisionField;
        private bool typeProvisionFieldSpecified;
        private string contractNumField;
        private System.DateTime contractEndStageField;
        private bool contractEndStageFieldSpecified;
        private string targetCodeField;
        private int typeCodeField;
        private bool typeCodeFieldSpecified;
        private decimal amountOfBudgetFundsField;
        private bool amountOfBudgetFundsFieldSpecified;
        private bool producerCountryField;
        private bool producerCountryFieldSpecified;
        private bool impossibleToDetermineAttrField;
        private bool impossibleToDetermineAttrFieldSpecified;
        private okeiProductType okeiField;
        private decimal qtyField;
        private decimal unitPriceField;
        private bool unitPriceFieldSpecified;
        private currencyType currencyField;
        private decimal exchangeRateField;
        private bool exchangeRateFieldSpecified;
        private decimal rubUnitPriceField;
        private bool rubUnitPriceFieldSpecified;
        private sourceInfoType sourceInfoField;
        private bool sourceInfoFieldSpecified;

        public decimal? UnitPrice => unitPriceSpecified ? unitPrice : (decimal?)null;
        public Scheme.SchemeInterfaces223.Iokpd2ProductType Okpd2 => Items?.OfType<okpd2ProductType>().FirstOrDefault();
        Scheme.SchemeInterfaces223.IcountryType Scheme.SchemeInterfaces223.IpositionType.country => countriesOfOrigin?.FirstOrDefault();

        Scheme.SchemeInterfaces223.IokeiProductType Scheme.SchemeInterfaces223.IpositionType.okei => this.okei;

        string Scheme.SchemeInterfaces223.IpositionType.typeObjectPurchaseCode => typeObjectPurchaseSpecified ? typeObjectPurchase.ToString() : string.Empty;

        IEnumerable<Scheme.SchemeInterfaces223.IcountryType> Scheme.SchemeInterfaces223.IpositionType.countriesOfOrigin => countriesOfOrigin;

        public string guid { get { return guidField; } set { guidField = value; } }

        public string name { get { return nameField; } set { nameField = value; } }

        public int ordinalNumber { get { return ordinalNumberField; } set { ordinalNumberField = value; } }

        [System.Xml.Serialization.XmlElement("okdp", typeof(okdpProductType))]
        [System.Xml.Serialization.XmlElement("okpd", typeof(okpdProductType))]
        [System.Xml.Serialization.XmlElement("okpd2", typeof(okpd2ProductType))]
        public object[] Items { get { return itemsField; } set { itemsField = value; } }

        public typeObjectPurchaseType typeObjectPurchase { get { return typeObjectPurchaseField; } set { typeObjectPurchaseField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool typeObjectPurchaseSpecified { get { return typeObjectPurchaseFieldSpecified; } set { typeObjectPurchaseFieldSpecified = value; } }

        [System.Xml.Serialization.XmlArrayItem("country", IsNullable = false)]
        public countryType[] countriesOfOrigin { get { return countriesOfOriginField; } set { countriesOfOriginField = value; } }

        public bool lotItemNationalRegime { get { return lotItemNationalRegimeField; } set { lotItemNationalRegimeField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool lotItemNationalRegimeSpecified { get { return lotItemNationalRegimeFieldSpecified; } set { lotItemNationalRegimeFieldSpecified = value; } }

        public nationalRegimeType nationalRegime { get { return nationalRegimeField; } set { nationalRegimeField = value; } }

        public countryType countryManufacturer { get { return countryManufacturerField; } set { countryManufacturerField = value; } }

        public typeProvisionType typeProvision { get { return typeProvisionField; } set { typeProvisionField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool typeProvisionSpecified { get { return typeProvisionFieldSpecified; } set { typeProvisionFieldSpecified = value; } }

        public string contractNum { get { return contractNumField; } set { contractNumField = value; } }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime contractEndStage { get { return contractEndStageField; } set { contractEndStageField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool contractEndStageSpecified { get { return contractEndStageFieldSpecified; } set { contractEndStageFieldSpecified = value; } }

        public string targetCode { get { return targetCodeField; } set { targetCodeField = value; } }

        public int typeCode { get { return typeCodeField; } set { typeCodeField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool typeCodeSpecified { get { return typeCodeFieldSpecified; } set { typeCodeFieldSpecified = value; } }

        public decimal amountOfBudgetFunds { get { return amountOfBudgetFundsField; } set { amountOfBudgetFundsField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool amountOfBudgetFundsSpecified { get { return amountOfBudgetFundsFieldSpecified; } set { amountOfBudgetFundsFieldSpecified = value; } }

        public bool producerCountry { get { return producerCountryField; } set { producerCountryField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool producerCountrySpecified { get { return producerCountryFieldSpecified; } set { producerCountryFieldSpecified = value; } }

        public bool impossibleToDetermineAttr { get { return impossibleToDetermineAttrField; } set { impossibleToDetermineAttrField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool impossibleToDetermineAttrSpecified { get { return impossibleToDetermineAttrFieldSpecified; } set { impossibleToDetermineAttrFieldSpecified = value; } }

        public okeiProductType okei { get { return okeiField; } set { okeiField = value; } }

        public decimal qty { get { return qtyField; } set { qtyField = value; } }

        public decimal unitPrice { get { return unitPriceField; } set { unitPriceField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool unitPriceSpecified { get { return unitPriceFieldSpecified; } set { unitPriceFieldSpecified = value; } }

        public currencyType currency { get { return currencyField; } set { currencyField = value; } }

        public decimal exchangeRate { get { return exchangeRateField; } set { exchangeRateField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool exchangeRateSpecified { get { return exchangeRateFieldSpecified; } set { exchangeRateFieldSpecified = value; } }

        public decimal rubUnitPrice { get { return rubUnitPriceField; } set { rubUnitPriceField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool rubUnitPriceSpecified { get { return rubUnitPriceFieldSpecified; } set { rubUnitPriceFieldSpecified = value; } }

        public sourceInfoType sourceInfo { get { return sourceInfoField; } set { sourceInfoField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool sourceInfoSpecified { get { return sourceInfoFieldSpecified; } set { sourceInfoFieldSpecified = value; } }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class docType : Scheme.SchemeInterfaces223.IdocType {
        private long ordinalField;
        private System.DateTime dateField;
        private bool dateFieldSpecified;
        private docTypeCode codeField;
        private string nameField;
        private string numberField;
        private contractPositionLinkType contractPositionField;
        private longTermContractVolumeDetailInfoType longTermContractVolumeDetailInfoField;
        private okeiProductType okeiField;
        private decimal qtyField;
        private decimal unitPriceField;
        private bool unitPriceFieldSpecified;
        private currencyType currencyField;
        private decimal exchangeRateField;
        private bool exchangeRateFieldSpecified;
        private System.DateTime exchangeRateDateField;
        private bool exchangeRateDateFieldSpecified;
        private decimal rubUnitPriceField;
        private bool rubUnitPriceFieldSpecified;
        private bool prepaymentField;
        private decimal totalRubField;
        private bool totalRubFieldSpecified;

        public string country_code => Maybe.WithEnumerable(contractPosition?.countriesOfOrigin).FirstOrDefault()?.digitalCode;
        public string country_name => Maybe.WithEnumerable(contractPosition?.countriesOfOrigin).FirstOrDefault()?.name;
        public string _code => code.GetAttribute<System.Xml.Serialization.XmlEnumAttribute>()?.Name;

        public string contractPosition_guid => contractPosition?.guid;

        public int? contractPosition_ordinalNumber => null;
        public string contractPosition_name => contractPosition?.name;
        public string contractPosition_okdp => contractPosition?.Items?.OfType<okdpProductType>().FirstOrDefault()?.code;
        public string contractPosition_okpd => contractPosition?.Items?.OfType<okpdProductType>().FirstOrDefault()?.code;
        public string contractPosition_okpd2 => contractPosition?.Items?.OfType<okpd2ProductType>().FirstOrDefault()?.code;

        public string okei_code => okei?.code;
        public decimal? unitprice => this.unitPriceSpecified ? this.unitPrice : (decimal?)null;
        public decimal? totalrub => this.totalRubSpecified ? this.totalRub : (decimal?)null;

        public long ordinal { get { return ordinalField; } set { ordinalField = value; } }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime date { get { return dateField; } set { dateField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool dateSpecified { get { return dateFieldSpecified; } set { dateFieldSpecified = value; } }

        public docTypeCode code { get { return codeField; } set { codeField = value; } }

        public string name { get { return nameField; } set { nameField = value; } }

        public string number { get { return numberField; } set { numberField = value; } }

        public contractPositionLinkType contractPosition { get { return contractPositionField; } set { contractPositionField = value; } }

        public longTermContractVolumeDetailInfoType longTermContractVolumeDetailInfo { get { return longTermContractVolumeDetailInfoField; } set { longTermContractVolumeDetailInfoField = value; } }

        public okeiProductType okei { get { return okeiField; } set { okeiField = value; } }

        public decimal qty { get { return qtyField; } set { qtyField = value; } }

        public decimal unitPrice { get { return unitPriceField; } set { unitPriceField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool unitPriceSpecified { get { return unitPriceFieldSpecified; } set { unitPriceFieldSpecified = value; } }

        public currencyType currency { get { return currencyField; } set { currencyField = value; } }

        public decimal exchangeRate { get { return exchangeRateField; } set { exchangeRateField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool exchangeRateSpecified { get { return exchangeRateFieldSpecified; } set { exchangeRateFieldSpecified = value; } }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime exchangeRateDate { get { return exchangeRateDateField; } set { exchangeRateDateField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool exchangeRateDateSpecified { get { return exchangeRateDateFieldSpecified; } set { exchangeRateDateFieldSpecified = value; } }

        public decimal rubUnitPrice { get { return rubUnitPriceField; } set { rubUnitPriceField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool rubUnitPriceSpecified { get { return rubUnitPriceFieldSpecified; } set { rubUnitPriceFieldSpecified = value; } }

        public bool prepayment { get { return prepaymentField; } set { prepaymentField = value; } }

        public decimal totalRub { get { return totalRubField; } set { totalRubField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool totalRubSpecified { get { return totalRubFieldSpecified; } set { totalRubFieldSpecified = value; } }
    }
        
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public class currencyType : Scheme.SchemeInterfaces223.IcurrencyType {
        private string[] itemsField;
        private ItemsChoiceType1[] itemsElementNameField;
        private string nameField;

        public string code => Items.ParseParallelArrayClass<string, ItemsChoiceType1>(ItemsElementName, ItemsChoiceType1.code);
        public string digitalCode => Items.ParseParallelArrayClass<string, ItemsChoiceType1>(ItemsElementName, ItemsChoiceType1.digitalCode);

        [System.Xml.Serialization.XmlElement("code", typeof(string))]
        [System.Xml.Serialization.XmlElement("digitalCode", typeof(string))]
        [System.Xml.Serialization.XmlElement("letterCode", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get { return itemsField; } set { itemsField = value; } }

        [System.Xml.Serialization.XmlElement("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName { get { return itemsElementNameField; } set { itemsElementNameField = value; } }

        public string name { get { return nameField; } set { nameField = value; } }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(agencyInfoType))]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://zakupki.gov.ru/223fz/types/1")]
    public class customerMainInfoType : Scheme.SchemeInterfaces223.IcustomerMainInfoType {
        private string fullNameField;
        private string shortNameField;
        private string ikoField;
        private string innField;
        private string kppField;
        private string ogrnField;
        private string taxPayerCodeField;
        private string legalAddressField;
        private string postalAddressField;
        private string phoneField;
        private string faxField;
        private string emailField;
        private string okatoField;
        private string okopfField;
        private string okopfNameField;
        private string okpoField;
        private string oktmoField;
        private string okfsField;
        private string okfsNameField;
        private System.DateTime customerRegistrationDateField;
        private bool customerRegistrationDateFieldSpecified;
        private timeZoneType timeZoneField;
        private string regionField;
        private bool customerAssessedComplianceField;
        private bool customerAssessedComplianceFieldSpecified;
        private bool customerMonitoredComplianceField;
        private bool customerMonitoredComplianceFieldSpecified;
        private agencyLevelType budgetAgencyTypeField;
        private bool budgetAgencyTypeFieldSpecified;
        private agencyLevelType autonomousAgencyTypeField;
        private bool autonomousAgencyTypeFieldSpecified;
        private bool specialCustomerField;
        private bool specialCustomerFieldSpecified;

        public string fullName { get { return fullNameField; } set { fullNameField = value; } }

        public string shortName { get { return shortNameField; } set { shortNameField = value; } }

        public string iko { get { return ikoField; } set { ikoField = value; } }

        public string inn { get { return innField; } set { innField = value; } }

        public string kpp { get { return kppField; } set { kppField = value; } }

        public string ogrn { get { return ogrnField; } set { ogrnField = value; } }

        public string taxPayerCode { get { return taxPayerCodeField; } set { taxPayerCodeField = value; } }

        public string legalAddress { get { return legalAddressField; } set { legalAddressField = value; } }

        public string postalAddress { get { return postalAddressField; } set { postalAddressField = value; } }

        public string phone { get { return phoneField; } set { phoneField = value; } }

        public string fax { get { return faxField; } set { faxField = value; } }

        public string email { get { return emailField; } set { emailField = value; } }

        public string okato { get { return okatoField; } set { okatoField = value; } }

        public string okopf { get { return okopfField; } set { okopfField = value; } }

        public string okopfName { get { return okopfNameField; } set { okopfNameField = value; } }

        public string okpo { get { return okpoField; } set { okpoField = value; } }

        public string oktmo { get { return oktmoField; } set { oktmoField = value; } }

        public string okfs { get { return okfsField; } set { okfsField = value; } }

        public string okfsName { get { return okfsNameField; } set { okfsNameField = value; } }

        public System.DateTime customerRegistrationDate { get { return customerRegistrationDateField; } set { customerRegistrationDateField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool customerRegistrationDateSpecified { get { return customerRegistrationDateFieldSpecified; } set { customerRegistrationDateFieldSpecified = value; } }

        public timeZoneType timeZone { get { return timeZoneField; } set { timeZoneField = value; } }

        public string region { get { return regionField; } set { regionField = value; } }

        public bool customerAssessedCompliance { get { return customerAssessedComplianceField; } set { customerAssessedComplianceField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool customerAssessedComplianceSpecified { get { return customerAssessedComplianceFieldSpecified; } set { customerAssessedComplianceFieldSpecified = value; } }

        public bool customerMonitoredCompliance { get { return customerMonitoredComplianceField; } set { customerMonitoredComplianceField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool customerMonitoredComplianceSpecified { get { return customerMonitoredComplianceFieldSpecified; } set { customerMonitoredComplianceFieldSpecified = value; } }

        public agencyLevelType budgetAgencyType { get { return budgetAgencyTypeField; } set { budgetAgencyTypeField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool budgetAgencyTypeSpecified { get { return budgetAgencyTypeFieldSpecified; } set { budgetAgencyTypeFieldSpecified = value; } }

        public agencyLevelType autonomousAgencyType { get { return autonomousAgencyTypeField; } set { autonomousAgencyTypeField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool autonomousAgencyTypeSpecified { get { return autonomousAgencyTypeFieldSpecified; } set { autonomousAgencyTypeFieldSpecified = value; } }

        public bool specialCustomer { get { return specialCustomerField; } set { specialCustomerField = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public bool specialCustomerSpecified { get { return specialCustomerFieldSpecified; } set { specialCustomerFieldSpecified = value; } }
    }

}
