namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class protocolEOK2020FinalPartTypeAppParticipantsInfoAppParticipantInfo {
        private participantType participantInfoField;

        /// <remarks/>
        public participantType participantInfo {
            get {
                return this.participantInfoField;
            }
            set {
                this.participantInfoField = value;
            }
        }

        private string appNumberField;

        /// <remarks/>
        public string appNumber {
            get {
                return this.appNumberField;
            }
            set {
                this.appNumberField = value;
            }
        }

    }
}
