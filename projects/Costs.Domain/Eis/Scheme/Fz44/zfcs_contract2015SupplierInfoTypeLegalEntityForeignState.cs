namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierInfoTypeLegalEntityForeignState {
        private zfcs_participantStatusContract2015Type statusField;

        private supplierStatusRef statusInfoField;

        private bool statusSpecifiedField;

        private string shortNameField;

        private string firmNameField;

        private string fullNameLatField;

        private string fullNameField;

        private string taxPayerCodeField;

        private zfcs_contract2015SupplierInfoTypeLegalEntityForeignStateRegisterInRFTaxBodies registerInRFTaxBodiesField;

        private zfcs_contract2015SupplierInfoTypeLegalEntityForeignStatePlaceOfStayInRegCountry placeOfStayInRegCountryField;

        private zfcs_contract2015SupplierInfoTypeLegalEntityForeignStatePlaceOfStayInRF placeOfStayInRFField;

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
        public bool statusSpecified {
            get {
                return this.statusSpecifiedField;
            }
            set {
                this.statusSpecifiedField = value;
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
        public string firmName {
            get {
                return this.firmNameField;
            }
            set {
                this.firmNameField = value;
            }
        }

        /// <remarks/>
        public string fullNameLat {
            get {
                return this.fullNameLatField;
            }
            set {
                this.fullNameLatField = value;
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
        public string taxPayerCode {
            get {
                return this.taxPayerCodeField;
            }
            set {
                this.taxPayerCodeField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierInfoTypeLegalEntityForeignStateRegisterInRFTaxBodies registerInRFTaxBodies {
            get {
                return this.registerInRFTaxBodiesField;
            }
            set {
                this.registerInRFTaxBodiesField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierInfoTypeLegalEntityForeignStatePlaceOfStayInRegCountry placeOfStayInRegCountry {
            get {
                return this.placeOfStayInRegCountryField;
            }
            set {
                this.placeOfStayInRegCountryField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015SupplierInfoTypeLegalEntityForeignStatePlaceOfStayInRF placeOfStayInRF {
            get {
                return this.placeOfStayInRFField;
            }
            set {
                this.placeOfStayInRFField = value;
            }
        }

    }
}
