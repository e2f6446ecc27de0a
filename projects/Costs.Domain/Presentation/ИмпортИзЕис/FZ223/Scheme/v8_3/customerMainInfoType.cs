#pragma warning disable 1591
namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.CodeDom.Compiler;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(agencyInfoType))]
    public partial class customerMainInfoType : Costs.Eis.Scheme.SchemeInterfaces223.IcustomerMainInfoType {
        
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

        /// <remarks/>
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <remarks/>
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        /// <remarks/>
        public string iko {
            get {
                return this.ikoField;
            }
            set {
                this.ikoField = value;
            }
        }
        
        /// <remarks/>
        public string inn {
            get {
                return this.innField;
            }
            set {
                this.innField = value;
            }
        }
        
        /// <remarks/>
        public string kpp {
            get {
                return this.kppField;
            }
            set {
                this.kppField = value;
            }
        }
        
        /// <remarks/>
        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
            }
        }
        
        /// <remarks/>
        public string legalAddress {
            get {
                return this.legalAddressField;
            }
            set {
                this.legalAddressField = value;
            }
        }
        
        /// <remarks/>
        public string postalAddress {
            get {
                return this.postalAddressField;
            }
            set {
                this.postalAddressField = value;
            }
        }
        
        /// <remarks/>
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string okato {
            get {
                return this.okatoField;
            }
            set {
                this.okatoField = value;
            }
        }
        
        /// <remarks/>
        public string okopf {
            get {
                return this.okopfField;
            }
            set {
                this.okopfField = value;
            }
        }
        
        /// <remarks/>
        public string okopfName {
            get {
                return this.okopfNameField;
            }
            set {
                this.okopfNameField = value;
            }
        }
        
        /// <remarks/>
        public string okpo {
            get {
                return this.okpoField;
            }
            set {
                this.okpoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime customerRegistrationDate {
            get {
                return this.customerRegistrationDateField;
            }
            set {
                this.customerRegistrationDateField = value;
            }
        }
        
        /// <remarks/>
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
}

#pragma warning restore 1591
