namespace Costs.Eis.Scheme.Scheme223.Current {
    using Eis.Scheme.SchemeInterfaces223;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class supplierMainType : SchemeInterfaces223.IsupplierMainType {
        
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
        
        private System.DateTime providerIncludeMSPDateField;
        private bool providerIncludeMSPDateFieldSpecified;

        private bool isInOrder173nField;
        private bool isInOrder173nFieldSpecified;

        private bool selfEmployedField;
        private bool selfEmployedFieldSpecified;
        
        SchemeInterfaces223.IsupplierAddressType SchemeInterfaces223.IsupplierMainType.address {
            get {
                return this.address;
            }
        }

        SchemeInterfaces223.IsupplierAddressType SchemeInterfaces223.IsupplierMainType.addressRf {
            get {
                return this.addressRf;
            }
        }

        SchemeInterfaces223.supplierTypeEnum SchemeInterfaces223.IsupplierMainType.type {
            get {
                return this.type == supplierType.L ? SchemeInterfaces223.supplierTypeEnum.L : SchemeInterfaces223.supplierTypeEnum.P;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        public string brandName {
            get {
                return this.brandNameField;
            }
            set {
                this.brandNameField = value;
            }
        }
        
        /// <remarks/>
        public string additionalFullName {
            get {
                return this.additionalFullNameField;
            }
            set {
                this.additionalFullNameField = value;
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
        public string okpo {
            get {
                return this.okpoField;
            }
            set {
                this.okpoField = value;
            }
        }
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string additionalCode {
            get {
                return this.additionalCodeField;
            }
            set {
                this.additionalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }
        
        /// <remarks/>
        public supplierType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public bool provider {
            get {
                return this.providerField;
            }
            set {
                this.providerField = value;
            }
        }
        
        /// <remarks/>
        public string providerCode {
            get {
                return this.providerCodeField;
            }
            set {
                this.providerCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool subcontractor {
            get {
                return this.subcontractorField;
            }
            set {
                this.subcontractorField = value;
            }
        }
        
        /// <remarks/>
        public string subcontractorCode {
            get {
                return this.subcontractorCodeField;
            }
            set {
                this.subcontractorCodeField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public bool nonResident {
            get {
                return this.nonResidentField;
            }
            set {
                this.nonResidentField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        public supplierAddressType address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public supplierAddressType addressRf {
            get {
                return this.addressRfField;
            }
            set {
                this.addressRfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime providerIncludeMSPDate {
            get {
                return this.providerIncludeMSPDateField;
            }
            set {
                this.providerIncludeMSPDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool providerIncludeMSPDateSpecified {
            get {
                return this.providerIncludeMSPDateFieldSpecified;
            }
            set {
                this.providerIncludeMSPDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isInOrder173n {
            get {
                return this.isInOrder173nField;
            }
            set {
                this.isInOrder173nField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isInOrder173nSpecified {
            get {
                return this.isInOrder173nFieldSpecified;
            }
            set {
                this.isInOrder173nFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool selfEmployed {
            get {
                return this.selfEmployedField;
            }
            set {
                this.selfEmployedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool selfEmployedSpecified {
            get {
                return this.selfEmployedFieldSpecified;
            }
            set {
                this.selfEmployedFieldSpecified = value;
            }
        }
    }
}
