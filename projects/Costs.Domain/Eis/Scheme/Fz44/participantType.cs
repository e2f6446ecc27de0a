namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class participantType {
        private object ItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("individualPersonForeignStateInfo", typeof(participantTypeIndividualPersonForeignStateInfo))]
        [System.Xml.Serialization.XmlElementAttribute("individualPersonRFInfo", typeof(participantTypeIndividualPersonRFInfo))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityForeignStateInfo", typeof(participantTypeLegalEntityForeignStateInfo))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntityRFInfo", typeof(participantTypeLegalEntityRFInfo))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

    }
}
