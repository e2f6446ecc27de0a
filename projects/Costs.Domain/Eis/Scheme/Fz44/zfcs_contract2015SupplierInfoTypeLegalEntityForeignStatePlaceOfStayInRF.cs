namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierInfoTypeLegalEntityForeignStatePlaceOfStayInRF {
        private string addressField;

        private zfcs_contract2015SupplierInfoTypeLegalEntityForeignStatePlaceOfStayInRFPostAdressInfo postAdressInfoField;

        private string contactPhoneField;

        private string contactEMailField;

        private zfcs_contract2015SupplierInfoTypeLegalEntityForeignStatePlaceOfStayInRFOKTMO OKTMOField;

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
        public zfcs_contract2015SupplierInfoTypeLegalEntityForeignStatePlaceOfStayInRFPostAdressInfo postAdressInfo {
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
        public string contactEMail {
            get {
                return this.contactEMailField;
            }
            set {
                this.contactEMailField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierInfoTypeLegalEntityForeignStatePlaceOfStayInRFOKTMO OKTMO {
            get {
                return this.OKTMOField;
            }
            set {
                this.OKTMOField = value;
            }
        }

    }
}
