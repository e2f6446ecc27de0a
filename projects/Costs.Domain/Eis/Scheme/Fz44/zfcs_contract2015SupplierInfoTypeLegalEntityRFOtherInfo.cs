namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierInfoTypeLegalEntityRFOtherInfo {
        private bool statusSpecifiedField;

        private zfcs_participantStatusContract2015Type statusField;

        private supplierStatusRef statusInfoField;

        private string largestTaxpayerKPPField;

        private string OKPOField;

        private zfcs_contract2015SupplierInfoTypeLegalEntityRFOtherInfoPostAdressInfo postAdressInfoField;

        private zfcs_contract2015SupplierInfoTypeLegalEntityRFOtherInfoOKTMO OKTMOField;

        private string contactPhoneField;

        private string contactEMailField;

        private zfcs_contract2015SupplierInfoTypeLegalEntityRFOtherInfoContactInfo contactInfoField;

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
        public supplierStatusRef statusInfo {
            get {
                return this.statusInfoField;
            }
            set {
                this.statusInfoField = value;
            }
        }

        /// <remarks/>
        public string largestTaxpayerKPP {
            get {
                return this.largestTaxpayerKPPField;
            }
            set {
                this.largestTaxpayerKPPField = value;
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
        public zfcs_contract2015SupplierInfoTypeLegalEntityRFOtherInfoPostAdressInfo postAdressInfo {
            get {
                return this.postAdressInfoField;
            }
            set {
                this.postAdressInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierInfoTypeLegalEntityRFOtherInfoOKTMO OKTMO {
            get {
                return this.OKTMOField;
            }
            set {
                this.OKTMOField = value;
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
        public zfcs_contract2015SupplierInfoTypeLegalEntityRFOtherInfoContactInfo contactInfo {
            get {
                return this.contactInfoField;
            }
            set {
                this.contactInfoField = value;
            }
        }

    }
}
