namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierTypeIndividualPersonRFisCulture {
        private string INNField;

        private string addressField;

        private string postAddressField;

        private zfcs_contract2015SupplierTypeIndividualPersonRFisCulturePostAddressInfo postAddressInfoField;

        private string contactPhoneField;

        private string contactEMailField;

        private zfcs_contract2015SupplierTypeIndividualPersonRFisCultureOKTMO OKTMOField;

        private System.DateTime registrationDateField;

        private bool isIPSpecifiedField;

        private bool isIPField;

        private string lastNameField;

        private string firstNameField;

        private string middleNameField;

        /// <remarks/>
        public string INN {
            get {
                return this.INNField;
            }
            set {
                this.INNField = value;
            }
        }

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
        public string postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierTypeIndividualPersonRFisCulturePostAddressInfo postAddressInfo {
            get {
                return this.postAddressInfoField;
            }
            set {
                this.postAddressInfoField = value;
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
        public zfcs_contract2015SupplierTypeIndividualPersonRFisCultureOKTMO OKTMO {
            get {
                return this.OKTMOField;
            }
            set {
                this.OKTMOField = value;
            }
        }

        /// <remarks/>
        public System.DateTime registrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
            }
        }

        /// <remarks/>
        public bool isIPSpecified {
            get {
                return this.isIPSpecifiedField;
            }
            set {
                this.isIPSpecifiedField = value;
            }
        }

        /// <remarks/>
        public bool isIP {
            get {
                return this.isIPField;
            }
            set {
                this.isIPField = value;
            }
        }

        /// <remarks/>
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }

        /// <remarks/>
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }

        /// <remarks/>
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }

    }
}
