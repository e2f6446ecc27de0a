namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_participantType {
        private string organizationNameField;

        private zfcs_participantTypeContactInfo contactInfoField;

        private string innField;

        private string kppField;

        private string factualAddressField;

        private string postAddressField;

        private zfcs_participantTypeContactPhone contactPhoneField;

        private zfcs_participantTypeCountry countryField;

        private bool statusSpecifiedField;

        private zfcs_participantStatusContract2015Type statusField;

        private string participantTypeField;

        private zfcs_participantTypeContactEMail contactEMailField;

        private zfcs_participantTypeLegalForm legalFormField;

        private string contactFaxField;

        private zfcs_contract2015SupplierTypeLegalEntityForeignStateShortName firmNameField;

        private string additionalInfoField;

        private string ogrnField;

        /// <remarks/>
        public string organizationName {
            get {
                return this.organizationNameField;
            }
            set {
                this.organizationNameField = value;
            }
        }

        /// <remarks/>
        public zfcs_participantTypeContactInfo contactInfo {
            get {
                return this.contactInfoField;
            }
            set {
                this.contactInfoField = value;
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
        public string factualAddress {
            get {
                return this.factualAddressField;
            }
            set {
                this.factualAddressField = value;
            }
        }

        /// <remarks/>
        public string postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }

        /// <remarks/>
        public zfcs_participantTypeContactPhone contactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }

        /// <remarks/>
        public zfcs_participantTypeCountry country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }

        /// <remarks/>
        public bool statusSpecified {
            get {
                return this.statusSpecifiedField;
            }
            set {
                this.statusSpecifiedField = value;
            }
        }

        /// <remarks/>
        public zfcs_participantStatusContract2015Type status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        /// <remarks/>
        public string participantType {
            get {
                return this.participantTypeField;
            }
            set {
                this.participantTypeField = value;
            }
        }

        /// <remarks/>
        public zfcs_participantTypeContactEMail contactEMail {
            get {
                return this.contactEMailField;
            }
            set {
                this.contactEMailField = value;
            }
        }

        /// <remarks/>
        public zfcs_participantTypeLegalForm legalForm {
            get {
                return this.legalFormField;
            }
            set {
                this.legalFormField = value;
            }
        }

        /// <remarks/>
        public string contactFax {
            get {
                return this.contactFaxField;
            }
            set {
                this.contactFaxField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierTypeLegalEntityForeignStateShortName firmName {
            get {
                return this.firmNameField;
            }
            set {
                this.firmNameField = value;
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
        public string ogrn {
            get {
                return this.ogrnField;
            }
            set {
                this.ogrnField = value;
            }
        }

    }
}
