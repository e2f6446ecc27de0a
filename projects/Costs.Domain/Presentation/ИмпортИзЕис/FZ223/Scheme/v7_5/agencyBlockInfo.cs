namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/agencyBlockInfo/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/agencyBlockInfo/1", IsNullable=false)]
    public partial class agencyBlockInfo {
        
        private customerInfo2Type agencyField;
        
        private string reasonField;
        
        private string unblockReasonField;
        
        public customerInfo2Type agency {
            get {
                return this.agencyField;
            }
            set {
                this.agencyField = value;
            }
        }
        
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        public string unblockReason {
            get {
                return this.unblockReasonField;
            }
            set {
                this.unblockReasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class customerMainInfo2Type {
        
        private string fullNameField;
        
        private string shortNameField;
        
        private string detachedFullNameField;
        
        private string detachedShortNameField;
        
        private string innField;
        
        private string kppField;
        
        private string ogrnField;
        
        private string legalAddressField;
        
        private string postalAddressField;
        
        private bool innovVolumeCheckedField;
        
        private bool innovVolumeCheckedFieldSpecified;
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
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
        
        public string detachedFullName {
            get {
                return this.detachedFullNameField;
            }
            set {
                this.detachedFullNameField = value;
            }
        }
        
        public string detachedShortName {
            get {
                return this.detachedShortNameField;
            }
            set {
                this.detachedShortNameField = value;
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
        
        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
            }
        }
        
        public string legalAddress {
            get {
                return this.legalAddressField;
            }
            set {
                this.legalAddressField = value;
            }
        }
        
        public string postalAddress {
            get {
                return this.postalAddressField;
            }
            set {
                this.postalAddressField = value;
            }
        }
        
        public bool innovVolumeChecked {
            get {
                return this.innovVolumeCheckedField;
            }
            set {
                this.innovVolumeCheckedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool innovVolumeCheckedSpecified {
            get {
                return this.innovVolumeCheckedFieldSpecified;
            }
            set {
                this.innovVolumeCheckedFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/complaint/1")]
    public partial class complaintDataType {
        
        private string guidField;
        
        private string urlOOSField;
        
        private string urlVSRZField;
        
        private string registrationNumberField;
        
        private complaintPlacerType complaintPlacerField;
        
        private string complaintContentField;
        
        private System.DateTime complaintDateField;
        
        private complaintStatusType complaintStatusField;
        
        private System.DateTime publishDateField;

        private bool publishDateFieldSpecified;
        
        private string modificationDescriptionField;
        
        private long versionField;
        
        private bool versionFieldSpecified;
        
        private customerInfoType customerField;
        
        private customerInfoType placerField;
        
        private System.DateTime createDateField;
        
        private purchaseInfo2Type complaintPurchaseInfoField;
        
        private customerMainInfoType controlAgencyField;
        
        private documentListType attachmentsField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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
        
        public string registrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }
        
        public complaintPlacerType complaintPlacer {
            get {
                return this.complaintPlacerField;
            }
            set {
                this.complaintPlacerField = value;
            }
        }
        
        public string complaintContent {
            get {
                return this.complaintContentField;
            }
            set {
                this.complaintContentField = value;
            }
        }
        
        public System.DateTime complaintDate {
            get {
                return this.complaintDateField;
            }
            set {
                this.complaintDateField = value;
            }
        }
        
        public complaintStatusType complaintStatus {
            get {
                return this.complaintStatusField;
            }
            set {
                this.complaintStatusField = value;
            }
        }
        
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDateSpecified {
            get {
                return this.publishDateFieldSpecified;
            }
            set {
                this.publishDateFieldSpecified = value;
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
        
        public System.DateTime createDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public purchaseInfo2Type complaintPurchaseInfo {
            get {
                return this.complaintPurchaseInfoField;
            }
            set {
                this.complaintPurchaseInfoField = value;
            }
        }
        
        public customerMainInfoType controlAgency {
            get {
                return this.controlAgencyField;
            }
            set {
                this.controlAgencyField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(agencyInfoType))]
    public partial class customerMainInfoType : Eis.Scheme.SchemeInterfaces223.IcustomerMainInfoType {
        
        private string fullNameField;
        
        private string shortNameField;
        
        private string ikoField;
        
        private string innField;
        
        private string kppField;
        
        private string ogrnField;
        
        private string legalAddressField;
        
        private string postalAddressField;
        
        private string phoneField;
        
        private string faxField;
        
        private string emailField;
        
        private string okatoField;
        
        private string okopfField;
        
        private string okopfNameField;
        
        private string okpoField;
        
        private System.DateTime customerRegistrationDateField;
        
        private bool customerRegistrationDateFieldSpecified;
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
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
        
        public string iko {
            get {
                return this.ikoField;
            }
            set {
                this.ikoField = value;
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
        
        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
            }
        }
        
        public string legalAddress {
            get {
                return this.legalAddressField;
            }
            set {
                this.legalAddressField = value;
            }
        }
        
        public string postalAddress {
            get {
                return this.postalAddressField;
            }
            set {
                this.postalAddressField = value;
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
        
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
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
        
        public string okato {
            get {
                return this.okatoField;
            }
            set {
                this.okatoField = value;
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
        
        public string okpo {
            get {
                return this.okpoField;
            }
            set {
                this.okpoField = value;
            }
        }
        
        public System.DateTime customerRegistrationDate {
            get {
                return this.customerRegistrationDateField;
            }
            set {
                this.customerRegistrationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customerRegistrationDateSpecified {
            get {
                return this.customerRegistrationDateFieldSpecified;
            }
            set {
                this.customerRegistrationDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class extendedAddressType {
        
        private countryType countryField;
        
        private string areaField;
        
        private string corpusField;
        
        private string houseField;
        
        private string zipField;
        
        private string regionField;
        
        private string structureField;
        
        private string cityField;
        
        private string settlementField;
        
        private string streetField;
        
        public countryType country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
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
        
        public string corpus {
            get {
                return this.corpusField;
            }
            set {
                this.corpusField = value;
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
        
        public string zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        public string region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
        
        public string structure {
            get {
                return this.structureField;
            }
            set {
                this.structureField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class purchaseInfo2TypeLotData {
        
        private string guidField;
        
        private object itemField;
        
        private string lotNameField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ordinalNumber", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("ordinalNumberText", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public string lotName {
            get {
                return this.lotNameField;
            }
            set {
                this.lotNameField = value;
            }
        }
    }
}
