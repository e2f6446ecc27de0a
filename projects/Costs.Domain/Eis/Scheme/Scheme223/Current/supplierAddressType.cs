namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class supplierAddressType : SchemeInterfaces223.IsupplierAddressType {
        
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

        SchemeInterfaces223.IcountryType SchemeInterfaces223.IsupplierAddressType.country {
            get {
                return this.country;
            }
        }

        string SchemeInterfaces223.IsupplierAddressType.regionCode
        {
            get { return this.region == null ? null : this.region.code; }
        }

        string SchemeInterfaces223.IsupplierAddressType.regionName
        {
            get { return this.region == null ? null : this.region.name; }
        }

        /// <remarks/>
        public bool egrulEgripChanged {
            get {
                return this.egrulEgripChangedField;
            }
            set {
                this.egrulEgripChangedField = value;
            }
        }
        
        /// <remarks/>
        public countryType country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string postCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        /// <remarks/>
        public string oktmo {
            get {
                return this.oktmoField;
            }
            set {
                this.oktmoField = value;
            }
        }
        
        /// <remarks/>
        public string oktmoName {
            get {
                return this.oktmoNameField;
            }
            set {
                this.oktmoNameField = value;
            }
        }
        
        /// <remarks/>
        public supplierAddressTypeRegion region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
        
        /// <remarks/>
        public string area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        /// <remarks/>
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string settlement {
            get {
                return this.settlementField;
            }
            set {
                this.settlementField = value;
            }
        }
        
        /// <remarks/>
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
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
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        public string office {
            get {
                return this.officeField;
            }
            set {
                this.officeField = value;
            }
        }
        
        /// <remarks/>
        public string building {
            get {
                return this.buildingField;
            }
            set {
                this.buildingField = value;
            }
        }
        
        /// <remarks/>
        public string house {
            get {
                return this.houseField;
            }
            set {
                this.houseField = value;
            }
        }
        
        /// <remarks/>
        public string planningStructure {
            get {
                return this.planningStructureField;
            }
            set {
                this.planningStructureField = value;
            }
        }
        
        /// <remarks/>
        public string adminDivision {
            get {
                return this.adminDivisionField;
            }
            set {
                this.adminDivisionField = value;
            }
        }
    }
}
