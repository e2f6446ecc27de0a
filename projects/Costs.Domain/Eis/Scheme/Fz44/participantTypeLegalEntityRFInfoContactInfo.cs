namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class participantTypeLegalEntityRFInfoContactInfo {
        private string orgPostAddressField;

        /// <remarks/>
        public string orgPostAddress {
            get {
                return this.orgPostAddressField;
            }
            set {
                this.orgPostAddressField = value;
            }
        }

        private string orgFactAddressField;

        /// <remarks/>
        public string orgFactAddress {
            get {
                return this.orgFactAddressField;
            }
            set {
                this.orgFactAddressField = value;
            }
        }

        private zfcs_contactPersonType contactPersonInfoField;

        /// <remarks/>
        public zfcs_contactPersonType contactPersonInfo {
            get {
                return this.contactPersonInfoField;
            }
            set {
                this.contactPersonInfoField = value;
            }
        }

        private string contactEMailField;

        /// <remarks/>
        public string contactEMail {
            get {
                return this.contactEMailField;
            }
            set {
                this.contactEMailField = value;
            }
        }

        private string contactPhoneField;

        /// <remarks/>
        public string contactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }
    }
}
