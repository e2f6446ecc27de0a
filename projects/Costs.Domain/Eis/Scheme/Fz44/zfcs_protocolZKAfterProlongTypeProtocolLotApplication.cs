namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolZKAfterProlongTypeProtocolLotApplication {
        private zfcs_participantType[] appParticipantField;

        private string priceField;

        private zfcs_protocolZKAfterProlongTypeProtocolLotApplicationAdmittedInfo admittedInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("appParticipant")]
        public zfcs_participantType[] appParticipant {
            get {
                return this.appParticipantField;
            }
            set {
                this.appParticipantField = value;
            }
        }

        /// <remarks/>
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        /// <remarks/>
        public zfcs_protocolZKAfterProlongTypeProtocolLotApplicationAdmittedInfo admittedInfo {
            get {
                return this.admittedInfoField;
            }
            set {
                this.admittedInfoField = value;
            }
        }

    }
}
