namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierTypeLegalEntityRF {
        private string firmNameField;

        private string fullNameField;

        private string shortNameField;

        private bool statusSpecifiedField;

        private zfcs_participantStatusContract2015Type statusField;

        private string INNField;

        private string KPPField;

        private string OKPOField;

        private string addressField;

        private string postAddressField;

        private zfcs_contract2015SupplierTypeLegalEntityRFPostAdressInfo postAdressInfoField;

        private string contactPhoneField;

        private zfcs_contract2015SupplierTypeLegalEntityRFOKTMO OKTMOField;

        private System.DateTime registrationDateField;

        private bool isSubdivisionSpecifiedField;

        private bool isSubdivisionField;

        private zfcs_contract2015SupplierTypeLegalEntityRFContactInfo contactInfoField;

        private string contactEMailField;

        private zfcs_okopfRef legalFormField;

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
        public string INN {
            get {
                return this.INNField;
            }
            set {
                this.INNField = value;
            }
        }

        /// <remarks/>
        public string KPP {
            get {
                return this.KPPField;
            }
            set {
                this.KPPField = value;
            }
        }

        /// <remarks/>
        public string OKPO {
            get {
                return this.OKPOField;
            }
            set {
                this.OKPOField = value;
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
        public zfcs_contract2015SupplierTypeLegalEntityRFPostAdressInfo postAdressInfo {
            get {
                return this.postAdressInfoField;
            }
            set {
                this.postAdressInfoField = value;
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
        public zfcs_contract2015SupplierTypeLegalEntityRFOKTMO OKTMO {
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
        public bool isSubdivisionSpecified {
            get {
                return this.isSubdivisionSpecifiedField;
            }
            set {
                this.isSubdivisionSpecifiedField = value;
            }
        }

        /// <remarks/>
        public bool isSubdivision {
            get {
                return this.isSubdivisionField;
            }
            set {
                this.isSubdivisionField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierTypeLegalEntityRFContactInfo contactInfo {
            get {
                return this.contactInfoField;
            }
            set {
                this.contactInfoField = value;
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

    }
}
