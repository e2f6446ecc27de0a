using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Scheme223.Current {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class customerRegistryInfoType {
        
        private string fullNameField;
        
        private bool isRapfField;
        
        private bool isRapfFieldSpecified;
        
        private System.DateTime updateRapfDateField;
        
        private bool updateRapfDateFieldSpecified;
        
        private string foreignFullNameField;
        
        private string foreignShortNameField;
        
        private string shortNameField;
        
        private string foreignRegCountryCodeField;
        
        private string foreignCountryField;
        
        private string foreignAffiliateTypeField;
        
        private string ogrnField;
        
        private string innField;
        
        private string kppField;
        
        private System.DateTime customerRegistrationDateField;
        
        private bool customerRegistrationDateFieldSpecified;
        
        private string legalAddressField;
        
        private string websiteField;
        
        private string ikoField;
        
        private System.DateTime createIkoDateField;
        
        private bool createIkoDateFieldSpecified;
        
        private timeZoneType timeZoneField;
        
        private string postalAddressField;
        
        private string emailSystemField;
        
        private string emailField;
        
        private string phoneField;
        
        private string faxField;
        
        private customerRegistryInfoTypeDetachedInfo detachedInfoField;
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public bool isRapf {
            get {
                return this.isRapfField;
            }
            set {
                this.isRapfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRapfSpecified {
            get {
                return this.isRapfFieldSpecified;
            }
            set {
                this.isRapfFieldSpecified = value;
            }
        }
        
        public System.DateTime updateRapfDate {
            get {
                return this.updateRapfDateField;
            }
            set {
                this.updateRapfDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool updateRapfDateSpecified {
            get {
                return this.updateRapfDateFieldSpecified;
            }
            set {
                this.updateRapfDateFieldSpecified = value;
            }
        }
        
        public string foreignFullName {
            get {
                return this.foreignFullNameField;
            }
            set {
                this.foreignFullNameField = value;
            }
        }
        
        public string foreignShortName {
            get {
                return this.foreignShortNameField;
            }
            set {
                this.foreignShortNameField = value;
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
        
        public string foreignRegCountryCode {
            get {
                return this.foreignRegCountryCodeField;
            }
            set {
                this.foreignRegCountryCodeField = value;
            }
        }
        
        public string foreignCountry {
            get {
                return this.foreignCountryField;
            }
            set {
                this.foreignCountryField = value;
            }
        }
        
        public string foreignAffiliateType {
            get {
                return this.foreignAffiliateTypeField;
            }
            set {
                this.foreignAffiliateTypeField = value;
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
        
        public string legalAddress {
            get {
                return this.legalAddressField;
            }
            set {
                this.legalAddressField = value;
            }
        }
        
        public string website {
            get {
                return this.websiteField;
            }
            set {
                this.websiteField = value;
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
        
        public System.DateTime createIkoDate {
            get {
                return this.createIkoDateField;
            }
            set {
                this.createIkoDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createIkoDateSpecified {
            get {
                return this.createIkoDateFieldSpecified;
            }
            set {
                this.createIkoDateFieldSpecified = value;
            }
        }
        
        public timeZoneType timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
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
        
        public string emailSystem {
            get {
                return this.emailSystemField;
            }
            set {
                this.emailSystemField = value;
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
        
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        public customerRegistryInfoTypeDetachedInfo detachedInfo {
            get {
                return this.detachedInfoField;
            }
            set {
                this.detachedInfoField = value;
            }
        }
    }
}
