namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class participantTypeIndividualPersonRFInfo {
        private zfcs_contactPersonType nameInfoField;

        /// <remarks/>
        public zfcs_contactPersonType nameInfo {
            get {
                return this.nameInfoField;
            }
            set {
                this.nameInfoField = value;
            }
        }

        private string INNField;

        /// <remarks/>
        public string INN {
            get {
                return this.INNField;
            }
            set {
                this.INNField = value;
            }
        }

        private string postAddressField;

        /// <remarks/>
        public string postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }

        private string factAddressField;

        /// <remarks/>
        public string factAddress {
            get {
                return this.factAddressField;
            }
            set {
                this.factAddressField = value;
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

        private bool isIPField;

        /// <remarks/>
        public bool isIP {
            get {
                return this.isIPField;
            }
            set {
                this.isIPField = value;
            }
        }
    }
}
