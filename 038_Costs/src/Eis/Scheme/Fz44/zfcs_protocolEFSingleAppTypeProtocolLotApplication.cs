namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolEFSingleAppTypeProtocolLotApplication {
        private zfcs_protocolEFSingleAppTypeProtocolLotApplicationItem[] ItemsField;

        private string appParticipantInfoField;

        private string appParticipantField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Item", IsNullable=false)]
        public zfcs_protocolEFSingleAppTypeProtocolLotApplicationItem[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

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
        public string appParticipant {
            get {
                return this.appParticipantField;
            }
            set {
                this.appParticipantField = value;
            }
        }

    }
}
