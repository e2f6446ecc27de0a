namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCultureEGRIPInfo {
        private string firstNameField;

        private string middleNameField;

        private string lastNameField;

        private string OGRNIPField;

        private string INNField;

        private System.DateTime registrationDateField;

        private string addressField;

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
        public string OGRNIP {
            get {
                return this.OGRNIPField;
            }
            set {
                this.OGRNIPField = value;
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
        public System.DateTime registrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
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

    }
}
