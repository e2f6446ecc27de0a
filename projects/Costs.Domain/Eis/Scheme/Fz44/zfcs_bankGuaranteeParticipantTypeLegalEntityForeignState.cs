namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_bankGuaranteeParticipantTypeLegalEntityForeignState {
        
        private string fullNameField;
        
        private string fullNameLatField;
        
        private string taxPayerCodeField;
        
        private zfcs_bankGuaranteeParticipantTypeLegalEntityForeignStateRegisterInRFTaxBodies registerInRFTaxBodiesField;
        
        private zfcs_countryRef countryField;
        
        private string addressField;
        
        private zfcs_bankGuaranteeParticipantTypeLegalEntityForeignStatePlaceOfStayInRF placeOfStayInRFField;
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string fullNameLat {
            get {
                return this.fullNameLatField;
            }
            set {
                this.fullNameLatField = value;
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
        
        public zfcs_bankGuaranteeParticipantTypeLegalEntityForeignStateRegisterInRFTaxBodies registerInRFTaxBodies {
            get {
                return this.registerInRFTaxBodiesField;
            }
            set {
                this.registerInRFTaxBodiesField = value;
            }
        }
        
        public zfcs_countryRef country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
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
        
        public zfcs_bankGuaranteeParticipantTypeLegalEntityForeignStatePlaceOfStayInRF placeOfStayInRF {
            get {
                return this.placeOfStayInRFField;
            }
            set {
                this.placeOfStayInRFField = value;
            }
        }
    }
}
