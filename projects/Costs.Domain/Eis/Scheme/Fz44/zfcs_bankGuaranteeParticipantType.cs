namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_bankGuaranteeParticipantType {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("individualPersonForeignState", typeof(zfcs_bankGuaranteeParticipantTypeIndividualPersonForeignState))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonRF", typeof(zfcs_bankGuaranteeParticipantTypeIndividualPersonRF))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityForeignState", typeof(zfcs_bankGuaranteeParticipantTypeLegalEntityForeignState))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityRF", typeof(zfcs_bankGuaranteeParticipantTypeLegalEntityRF))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
