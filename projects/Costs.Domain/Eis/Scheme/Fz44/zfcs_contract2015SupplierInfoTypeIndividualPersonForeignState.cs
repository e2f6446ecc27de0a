namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierInfoTypeIndividualPersonForeignState {
        private supplierStatusRef statusInfoField;

        private zfcs_contract2015SupplierInfoTypeIndividualPersonForeignStateRegisterInRFTaxBodies registerInRFTaxBodiesField;

        private string firstNameField;

        private string middleNameField;

        private string lastNameField;

        private string firstNameLatField;

        private string middleNameLatField;

        private string lastNameLatField;

        private string taxPayerCodeField;

        private zfcs_contract2015SupplierInfoTypeIndividualPersonForeignStatePlaceOfStayInRegCountry placeOfStayInRegCountryField;

        private zfcs_contract2015SupplierInfoTypeIndividualPersonForeignStatePlaceOfStayInRF placeOfStayInRFField;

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
        public zfcs_contract2015SupplierInfoTypeIndividualPersonForeignStateRegisterInRFTaxBodies registerInRFTaxBodies {
            get {
                return this.registerInRFTaxBodiesField;
            }
            set {
                this.registerInRFTaxBodiesField = value;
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
        public string firstNameLat {
            get {
                return this.firstNameLatField;
            }
            set {
                this.firstNameLatField = value;
            }
        }

        /// <remarks/>
        public string middleNameLat {
            get {
                return this.middleNameLatField;
            }
            set {
                this.middleNameLatField = value;
            }
        }

        /// <remarks/>
        public string lastNameLat {
            get {
                return this.lastNameLatField;
            }
            set {
                this.lastNameLatField = value;
            }
        }

        /// <remarks/>
        public string taxPayerCode {
            get {
                return this.taxPayerCodeField;
            }
            set {
                this.taxPayerCodeField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierInfoTypeIndividualPersonForeignStatePlaceOfStayInRegCountry placeOfStayInRegCountry {
            get {
                return this.placeOfStayInRegCountryField;
            }
            set {
                this.placeOfStayInRegCountryField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierInfoTypeIndividualPersonForeignStatePlaceOfStayInRF placeOfStayInRF {
            get {
                return this.placeOfStayInRFField;
            }
            set {
                this.placeOfStayInRFField = value;
            }
        }

    }
}
