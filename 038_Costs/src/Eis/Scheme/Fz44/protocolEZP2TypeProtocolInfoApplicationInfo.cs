namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class protocolEZP2TypeProtocolInfoApplicationInfo {
        private string appParticipantInfoField;

        private protocolEZP2TypeProtocolInfoApplicationInfoAdmittedInfo admittedInfoField;

        /// <remarks/>
        public string appParticipantInfo {
            get {
                return this.appParticipantInfoField;
            }
            set {
                this.appParticipantInfoField = value;
            }
        }

        /// <remarks/>
        public protocolEZP2TypeProtocolInfoApplicationInfoAdmittedInfo admittedInfo {
            get {
                return this.admittedInfoField;
            }
            set {
                this.admittedInfoField = value;
            }
        }

    }
}
