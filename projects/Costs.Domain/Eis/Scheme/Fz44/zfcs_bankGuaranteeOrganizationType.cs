namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_bankGuaranteeOrganizationType {
        
        private string regNumField;
        
        private string consRegistryNumField;
        
        private string fullNameField;
        
        private string shortNameField;
        
        private string postAddressField;
        
        private string factAddressField;
        
        private string iNNField;
        
        private string kPPField;
        
        private string locationField;
        
        private okopfType legalFormField;
        
        private zfcs_subjectRFRef subjectRFField;
        
        private zfcs_OKTMORef oKTMOField;
        
        private System.DateTime registrationDateField;
        
        private bool registrationDateFieldSpecified;
        
        private string taxPayerCodeField;
        
        private zfcs_OKSMRef oKSMField;
        
        private string addressLineField;
        
        private string iKUField;
        
        private string bikField;
        
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }
        
        public string consRegistryNum {
            get {
                return this.consRegistryNumField;
            }
            set {
                this.consRegistryNumField = value;
            }
        }
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string shortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        public string postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }
        
        public string factAddress {
            get {
                return this.factAddressField;
            }
            set {
                this.factAddressField = value;
            }
        }
        
        public string INN {
            get {
                return this.iNNField;
            }
            set {
                this.iNNField = value;
            }
        }
        
        public string KPP {
            get {
                return this.kPPField;
            }
            set {
                this.kPPField = value;
            }
        }
        
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public okopfType legalForm {
            get {
                return this.legalFormField;
            }
            set {
                this.legalFormField = value;
            }
        }
        
        public zfcs_subjectRFRef subjectRF {
            get {
                return this.subjectRFField;
            }
            set {
                this.subjectRFField = value;
            }
        }
        
        public zfcs_OKTMORef OKTMO {
            get {
                return this.oKTMOField;
            }
            set {
                this.oKTMOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime registrationDate {
            get {
                return this.registrationDateField;
            }
            set {
                this.registrationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registrationDateSpecified {
            get {
                return this.registrationDateFieldSpecified;
            }
            set {
                this.registrationDateFieldSpecified = value;
            }
        }
        
        public string taxPayerCode {
            get {
                return this.taxPayerCodeField;
            }
            set {
                this.taxPayerCodeField = value;
            }
        }
        
        public zfcs_OKSMRef OKSM {
            get {
                return this.oKSMField;
            }
            set {
                this.oKSMField = value;
            }
        }
        
        public string addressLine {
            get {
                return this.addressLineField;
            }
            set {
                this.addressLineField = value;
            }
        }
        
        public string IKU {
            get {
                return this.iKUField;
            }
            set {
                this.iKUField = value;
            }
        }
        
        public string bik {
            get {
                return this.bikField;
            }
            set {
                this.bikField = value;
            }
        }
    }
}
