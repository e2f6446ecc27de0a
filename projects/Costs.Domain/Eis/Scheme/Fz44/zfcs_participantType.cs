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

        private zfcs_contactPersonType contactInfoField;

        private string innField;

        private string kppField;

        private string factualAddressField;

        private string postAddressField;

        private string contactPhoneField;

        private zfcs_countryRef countryField;

        private bool statusSpecifiedField;

        private zfcs_participantTypeStatus statusField;

        private zfcs_participantTypeEnum participantTypeField;

        private string contactEMailField;

        private zfcs_okopfRef legalFormField;

        private string contactFaxField;

        private string firmNameField;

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
        public zfcs_contactPersonType contactInfo {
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
        public string contactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }

        /// <remarks/>
        public zfcs_countryRef country {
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
        public zfcs_participantTypeStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        /// <remarks/>
        public zfcs_participantTypeEnum participantType {
            get {
                return this.participantTypeField;
            }
            set {
                this.participantTypeField = value;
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
        public zfcs_okopfRef legalForm {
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
        public string firmName {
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
