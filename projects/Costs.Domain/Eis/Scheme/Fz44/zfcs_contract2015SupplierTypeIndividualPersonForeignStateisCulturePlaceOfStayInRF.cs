namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierTypeIndividualPersonForeignStateisCulturePlaceOfStayInRF {
        private string addressField;

        private string postAddressField;

        private zfcs_contract2015SupplierTypeIndividualPersonForeignStateisCulturePlaceOfStayInRFPostAddressInfo postAddressInfoField;

        private string contactPhoneField;

        private string contactEMailField;

        private zfcs_contract2015SupplierTypeIndividualPersonForeignStateisCulturePlaceOfStayInRFOKTMO OKTMOField;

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
        public zfcs_contract2015SupplierTypeIndividualPersonForeignStateisCulturePlaceOfStayInRFPostAddressInfo postAddressInfo {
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
        public zfcs_contract2015SupplierTypeIndividualPersonForeignStateisCulturePlaceOfStayInRFOKTMO OKTMO {
            get {
                return this.OKTMOField;
            }
            set {
                this.OKTMOField = value;
            }
        }

    }
}
