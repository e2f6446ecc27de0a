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
        public string detachedFullName {
            get {
                return this.detachedFullNameField;
            }
            set {
                this.detachedFullNameField = value;
            }
        }
        
        /// <remarks/>
        public string detachedShortName {
            get {
                return this.detachedShortNameField;
            }
            set {
                this.detachedShortNameField = value;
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
        public bool innovVolumeChecked {
            get {
                return this.innovVolumeCheckedField;
            }
            set {
                this.innovVolumeCheckedField = value;
            }
        }
        
        /// <remarks/>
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
}

#pragma warning restore 1591
