using System.Linq;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class subcontractorInfoDataType {
        
        private string guidField;
        
        private string registrationNumberField;
        
        private string urlEISField;
        
        private string urlVSRZField;
        
        private string startExecutionTermField;
        
        private string endExecutionTermField;
        
        private System.DateTime createDateTimeField;
        
        private customerInfoType customerField;
        
        private customerInfoType placerField;
        
        private System.DateTime publicationDateField;

        private bool publicationDateFieldSpecified;
        
        private contractStatusType statusField;

        private bool statusFieldSpecified;

        private long versionField;

        private bool versionFieldSpecified;
        
        private string modificationDescriptionField;
        
        private string additionalInfoField;
        
        private string contractRegNumberField;
        
        private subcontractorInfoDataTypeContractInfo contractInfoField;
        
        private string nameField;
        
        private System.DateTime contractDateField;
        
        private string contractSubjectField;
        
        private decimal priceField;

        private decimal rubPriceField;

        private bool rubPriceFieldSpecified;

        private decimal exchangeRateField;

        private bool exchangeRateFieldSpecified;

        private System.DateTime exchangeRateDateField;

        private bool exchangeRateDateFieldSpecified;

        private currencyType currencyField;

        private System.DateTime startExecutionDateField;

        private bool startExecutionDateFieldSpecified;

        private System.DateTime endExecutionDateField;

        private bool endExecutionDateFieldSpecified;

        private supplierMainType[] subcontractorField;
        
        private positionType[] contractPositionsField;
        
        private documentListType attachmentsField;
        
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
        
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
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
        
        public subcontractorInfoDataTypeContractInfo contractInfo {
            get {
                return this.contractInfoField;
            }
            set {
                this.contractInfoField = value;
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
        
        public string contractSubject {
            get {
                return this.contractSubjectField;
            }
            set {
                this.contractSubjectField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("subcontractor")]
        public supplierMainType[] subcontractor {
            get {
                return this.subcontractorField;
            }
            set {
                this.subcontractorField = value;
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
        
        public documentListType attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class supplierMainType : Costs.Eis.Scheme.SchemeInterfaces223.IsupplierMainType {
        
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
        
        private System.DateTime registrationDateField;

        private bool registrationDateFieldSpecified;

        private bool taxField;

        private bool taxFieldSpecified;
        
        private string okopfField;
        
        private string okopfNameField;
        
        private supplierAddressType addressField;
        
        private supplierAddressType addressRfField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        public string brandName {
            get {
                return this.brandNameField;
            }
            set {
                this.brandNameField = value;
            }
        }
        
        public string additionalFullName {
            get {
                return this.additionalFullNameField;
            }
            set {
                this.additionalFullNameField = value;
            }
        }
        
        public string inn {
            get {
                return this.innField;
            }
            set {
                this.innField = value;
            }
        }
        
        public string kpp {
            get {
                return this.kppField;
            }
            set {
                this.kppField = value;
            }
        }
        
        public string okpo {
            get {
                return this.okpoField;
            }
            set {
                this.okpoField = value;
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
        
        public string additionalCode {
            get {
                return this.additionalCodeField;
            }
            set {
                this.additionalCodeField = value;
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
        
        public supplierType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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

        public bool subcontractor {
            get {
                return this.subcontractorField;
            }
            set {
                this.subcontractorField = value;
            }
        }
        
        public string subcontractorCode {
            get {
                return this.subcontractorCodeField;
            }
            set {
                this.subcontractorCodeField = value;
            }
        }
        
        public bool individual {
            get {
                return this.individualField;
            }
            set {
                this.individualField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool individualSpecified {
            get {
                return this.individualFieldSpecified;
            }
            set {
                this.individualFieldSpecified = value;
            }
        }

        public bool nonResident {
            get {
                return this.nonResidentField;
            }
            set {
                this.nonResidentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime registrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registrationDateSpecified {
            get {
                return this.registrationDateFieldSpecified;
            }
            set {
                this.registrationDateFieldSpecified = value;
            }
        }

        public bool tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxSpecified {
            get {
                return this.taxFieldSpecified;
            }
            set {
                this.taxFieldSpecified = value;
            }
        }
        
        public string okopf {
            get {
                return this.okopfField;
            }
            set {
                this.okopfField = value;
            }
        }
        
        public string okopfName {
            get {
                return this.okopfNameField;
            }
            set {
                this.okopfNameField = value;
            }
        }
        
        public supplierAddressType address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public supplierAddressType addressRf {
            get {
                return this.addressRfField;
            }
            set {
                this.addressRfField = value;
            }
        }
        
        Costs.Eis.Scheme.SchemeInterfaces223.IsupplierAddressType Costs.Eis.Scheme.SchemeInterfaces223.IsupplierMainType.address
        {
            get { return this.address; }
        }

        Costs.Eis.Scheme.SchemeInterfaces223.IsupplierAddressType Costs.Eis.Scheme.SchemeInterfaces223.IsupplierMainType.addressRf
        {
            get { return this.addressRf; }
        }

        Costs.Eis.Scheme.SchemeInterfaces223.supplierTypeEnum Costs.Eis.Scheme.SchemeInterfaces223.IsupplierMainType.type
        {
            get { return this.type != supplierType.L ? Costs.Eis.Scheme.SchemeInterfaces223.supplierTypeEnum.P : Costs.Eis.Scheme.SchemeInterfaces223.supplierTypeEnum.L; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class supplierAddressType : Costs.Eis.Scheme.SchemeInterfaces223.IsupplierAddressType {
        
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
        
        public bool egrulEgripChanged {
            get {
                return this.egrulEgripChangedField;
            }
            set {
                this.egrulEgripChangedField = value;
            }
        }
        
        public countryType country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string postCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        public string oktmo {
            get {
                return this.oktmoField;
            }
            set {
                this.oktmoField = value;
            }
        }
        
        public string oktmoName {
            get {
                return this.oktmoNameField;
            }
            set {
                this.oktmoNameField = value;
            }
        }
        
        public supplierAddressTypeRegion region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
        
        public string area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string settlement {
            get {
                return this.settlementField;
            }
            set {
                this.settlementField = value;
            }
        }
        
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string office {
            get {
                return this.officeField;
            }
            set {
                this.officeField = value;
            }
        }
        
        public string building {
            get {
                return this.buildingField;
            }
            set {
                this.buildingField = value;
            }
        }
        
        public string house {
            get {
                return this.houseField;
            }
            set {
                this.houseField = value;
            }
        }
        
        public string planningStructure {
            get {
                return this.planningStructureField;
            }
            set {
                this.planningStructureField = value;
            }
        }
        
        public string adminDivision {
            get {
                return this.adminDivisionField;
            }
            set {
                this.adminDivisionField = value;
            }
        }

        Costs.Eis.Scheme.SchemeInterfaces223.IcountryType Costs.Eis.Scheme.SchemeInterfaces223.IsupplierAddressType.country
        {
            get { return this.country; }
        }

        string Costs.Eis.Scheme.SchemeInterfaces223.IsupplierAddressType.regionCode
        {
            get { return this.region == null ? null : this.region.code; }
        }

        string Costs.Eis.Scheme.SchemeInterfaces223.IsupplierAddressType.regionName
        {
            get { return this.region == null ? null : this.region.name; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class supplierAddressTypeRegion {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class positionType : Costs.Eis.Scheme.SchemeInterfaces223.IpositionType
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
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public int ordinalNumber
        {
            get
            {
                return this.ordinalNumberField;
            }
            set
            {
                this.ordinalNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("okdp", typeof(okdpProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okpd", typeof(okpdProductType))]
        [System.Xml.Serialization.XmlElementAttribute("okpd2", typeof(okpd2ProductType))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        public countryType country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }

        public bool producerCountry
        {
            get
            {
                return this.producerCountryField;
            }
            set
            {
                this.producerCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool producerCountrySpecified
        {
            get
            {
                return this.producerCountryFieldSpecified;
            }
            set
            {
                this.producerCountryFieldSpecified = value;
            }
        }

        public bool impossibleToDetermineAttr
        {
            get
            {
                return this.impossibleToDetermineAttrField;
            }
            set
            {
                this.impossibleToDetermineAttrField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool impossibleToDetermineAttrSpecified
        {
            get
            {
                return this.impossibleToDetermineAttrFieldSpecified;
            }
            set
            {
                this.impossibleToDetermineAttrFieldSpecified = value;
            }
        }

        public okeiProductType okei
        {
            get
            {
                return this.okeiField;
            }
            set
            {
                this.okeiField = value;
            }
        }

        public decimal qty
        {
            get
            {
                return this.qtyField;
            }
            set
            {
                this.qtyField = value;
            }
        }

        System.Collections.Generic.IEnumerable<Costs.Eis.Scheme.SchemeInterfaces223.IcountryType> Costs.Eis.Scheme.SchemeInterfaces223.IpositionType.countriesOfOrigin
        {
            get { return null; }
        }

        public string typeObjectPurchaseCode
        {
            get { return string.Empty; }
        }
        public decimal? UnitPrice
        {
            get { return null; }
        }
        public Costs.Eis.Scheme.SchemeInterfaces223.Iokpd2ProductType Okpd2
        {
            get { return Items == null ? null : Items.OfType<okpd2ProductType>().FirstOrDefault(); }
        }
        Costs.Eis.Scheme.SchemeInterfaces223.IcountryType Costs.Eis.Scheme.SchemeInterfaces223.IpositionType.country
        {
            get { return this.country; }
        }

        Costs.Eis.Scheme.SchemeInterfaces223.IokeiProductType Costs.Eis.Scheme.SchemeInterfaces223.IpositionType.okei
        {
            get { return this.okei; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public class okpdProductType {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class performanceContractItemType : itemType {
        
        private performanceContractDataType performanceContractDataField;
        
        public performanceContractDataType performanceContractData {
            get {
                return this.performanceContractDataField;
            }
            set {
                this.performanceContractDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class performanceContractDataType : contractCompletingDataType, Costs.Eis.Scheme.SchemeInterfaces223.IcontractCompletingDataType {
        
        private completingPositionsType positionsField;
        
        public completingPositionsType positions {
            get {
                return this.positionsField;
            }
            set {
                this.positionsField = value;
            }
        }

        public string contractCompletingStatusType_status { get { return status.ToString(); } }

        Costs.Eis.Scheme.SchemeInterfaces223.IcontractCompletingDataTypeContractInfo Costs.Eis.Scheme.SchemeInterfaces223.IcontractCompletingDataType.contractInfo
        {
            get { return contractInfo; }
        }

        Costs.Eis.Scheme.SchemeInterfaces223.IcustomerInfoType Costs.Eis.Scheme.SchemeInterfaces223.IcontractCompletingDataType.customer
        {
            get { return this.customer; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class completingPositionsType {
        
        private completingPositionType[] positionField;
        
        private decimal totalField;

        private bool totalFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("position")]
        public completingPositionType[] position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        public decimal total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalSpecified {
            get {
                return this.totalFieldSpecified;
            }
            set {
                this.totalFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public class completingPositionType {
        
        private long ordinalField;
        
        private System.DateTime paymentDateField;
        
        private decimal priceField;
        
        private currencyType currencyField;
        
        private decimal currencyRateField;

        private bool currencyRateFieldSpecified;

        private System.DateTime exchangeRateDateField;

        private bool exchangeRateDateFieldSpecified;

        private decimal rubPriceField;

        private bool rubPriceFieldSpecified;
        
        private bool prepaidField;
        
        private docType[] docsField;
        
        public long ordinal {
            get {
                return this.ordinalField;
            }
            set {
                this.ordinalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime paymentDate {
            get {
                return this.paymentDateField;
            }
            set {
                this.paymentDateField = value;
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
        
        public currencyType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public decimal currencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currencyRateSpecified {
            get {
                return this.currencyRateFieldSpecified;
            }
            set {
                this.currencyRateFieldSpecified = value;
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
        
        public bool prepaid {
            get {
                return this.prepaidField;
            }
            set {
                this.prepaidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("doc", IsNullable=false)]
        public docType[] docs {
            get {
                return this.docsField;
            }
            set {
                this.docsField = value;
            }
        }
    }
}
