namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCultureOtherInfo {
        private bool statusSpecifiedField;

        private zfcs_participantStatusContract2015Type statusField;

        private supplierStatusRef statusInfoField;

        private zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCultureOtherInfoPostAddressInfo postAddressInfoField;

        private zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCultureOtherInfoOKTMO OKTMOField;

        private string contactPhoneField;

        private string contactEMailField;

        private bool isIPField;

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
        public zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCultureOtherInfoPostAddressInfo postAddressInfo {
            get {
                return this.postAddressInfoField;
            }
            set {
                this.postAddressInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCultureOtherInfoOKTMO OKTMO {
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
