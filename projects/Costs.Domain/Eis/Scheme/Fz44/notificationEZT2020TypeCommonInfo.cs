namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class notificationEZT2020TypeCommonInfo : notification2020CommonInfoType {
        
        private bool useProgramRightsField;
        
        private bool useProgramRightsFieldSpecified;
        
        private bool isAntiCompetitiveAgreementField;
        
        private bool isAntiCompetitiveAgreementFieldSpecified;

        public bool useProgramRights {
            get {
                return this.useProgramRightsField;
            }
            set {
                this.useProgramRightsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useProgramRightsSpecified {
            get {
                return this.useProgramRightsFieldSpecified;
            }
            set {
                this.useProgramRightsFieldSpecified = value;
            }
        }
        
        public bool isAntiCompetitiveAgreement {
            get {
                return this.isAntiCompetitiveAgreementField;
            }
            set {
                this.isAntiCompetitiveAgreementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAntiCompetitiveAgreementSpecified {
            get {
                return this.isAntiCompetitiveAgreementFieldSpecified;
            }
            set {
                this.isAntiCompetitiveAgreementFieldSpecified = value;
            }
        }
    }
}
