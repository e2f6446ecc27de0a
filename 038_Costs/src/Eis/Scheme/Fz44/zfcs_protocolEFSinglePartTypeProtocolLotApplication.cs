namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolEFSinglePartTypeProtocolLotApplication {
        private zfcs_protocolEFSinglePartTypeProtocolLotApplicationWinnerPrice winnerPriceField;

        private string journalNumberField;

        private string ItemsField;

        private string appParticipantInfoField;

        private string appParticipantField;

        /// <remarks/>
        public zfcs_protocolEFSinglePartTypeProtocolLotApplicationWinnerPrice winnerPrice {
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
        public string Items {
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
