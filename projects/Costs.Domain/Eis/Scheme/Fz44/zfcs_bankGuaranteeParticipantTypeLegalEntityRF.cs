namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_bankGuaranteeParticipantTypeLegalEntityRF {
        
        private zfcs_okopfRef legalFormField;
        
        private string fullNameField;
        
        private string shortNameField;
        
        private string iNNField;
        
        private string kPPField;
        
        private string oGRNField;
        
        private System.DateTime registrationDateField;
        
        private zfcs_subjectRFRef subjectRFField;
        
        private zfcs_OKATORef oKATOField;
        
        private zfcs_OKTMORef oKTMOField;
        
        private string addressField;
        
        public zfcs_okopfRef legalForm {
            get {
                return this.legalFormField;
            }
            set {
                this.legalFormField = value;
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
        
        public string OGRN {
            get {
                return this.oGRNField;
            }
            set {
                this.oGRNField = value;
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
    }
}
