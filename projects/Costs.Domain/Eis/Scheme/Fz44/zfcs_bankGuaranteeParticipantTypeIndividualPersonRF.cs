namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_bankGuaranteeParticipantTypeIndividualPersonRF {
        
        private string lastNameField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private string iNNField;
        
        private string oGRNIPField;
        
        private System.DateTime registrationDateField;
        
        private zfcs_subjectRFRef subjectRFField;
        
        private zfcs_OKATORef oKATOField;
        
        private zfcs_OKTMORef oKTMOField;
        
        private string addressField;
        
        private bool isIPField;
        
        private bool isIPFieldSpecified;
        
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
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
        
        public string OGRNIP {
            get {
                return this.oGRNIPField;
            }
            set {
                this.oGRNIPField = value;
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
        
        public zfcs_subjectRFRef subjectRF {
            get {
                return this.subjectRFField;
            }
            set {
                this.subjectRFField = value;
            }
        }
        
        public zfcs_OKATORef OKATO {
            get {
                return this.oKATOField;
            }
            set {
                this.oKATOField = value;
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
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public bool isIP {
            get {
                return this.isIPField;
            }
            set {
                this.isIPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isIPSpecified {
            get {
                return this.isIPFieldSpecified;
            }
            set {
                this.isIPFieldSpecified = value;
            }
        }
    }
}
