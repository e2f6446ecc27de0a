namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRegCountry {
        private string addressField;

        private string contactPhoneField;

        private string contactEMailField;

        private zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRegCountryCountry countryField;

        /// <remarks/>
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }

        /// <remarks/>
        public string contactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }

        /// <remarks/>
        public string contactEMail {
            get {
                return this.contactEMailField;
            }
            set {
                this.contactEMailField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierTypeLegalEntityForeignStatePlaceOfStayInRegCountryCountry country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }

    }
}
