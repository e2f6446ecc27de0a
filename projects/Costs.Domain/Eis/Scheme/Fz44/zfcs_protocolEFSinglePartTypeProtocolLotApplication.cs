namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolEFSinglePartTypeProtocolLotApplication {
        private string winnerPriceField;

        private string journalNumberField;

        private object[] ItemsField;

        private participantType appParticipantInfoField;

        private zfcs_participantType[] appParticipantField;

        /// <remarks/>
        public string winnerPrice {
            get {
                return this.winnerPriceField;
            }
            set {
                this.winnerPriceField = value;
            }
        }

        /// <remarks/>
        public string journalNumber {
            get {
                return this.journalNumberField;
            }
            set {
                this.journalNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("admitted", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("appRejectedReason", typeof(zfcs_appRejectedReasonType))]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

        /// <remarks/>
        public participantType appParticipantInfo {
            get {
                return this.appParticipantInfoField;
            }
            set {
                this.appParticipantInfoField = value;
            }
        }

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

    }
}
