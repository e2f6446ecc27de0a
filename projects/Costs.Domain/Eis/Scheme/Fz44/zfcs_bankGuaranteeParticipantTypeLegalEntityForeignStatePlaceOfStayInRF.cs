namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_bankGuaranteeParticipantTypeLegalEntityForeignStatePlaceOfStayInRF {
        
        private zfcs_subjectRFRef subjectRFField;
        
        private zfcs_OKATORef oKATOField;
        
        private zfcs_OKTMORef oKTMOField;
        
        private string addressField;
        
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
