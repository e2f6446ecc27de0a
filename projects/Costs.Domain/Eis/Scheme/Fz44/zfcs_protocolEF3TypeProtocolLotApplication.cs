namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolEF3TypeProtocolLotApplication {
        private zfcs_participantType[] appParticipantField;

        private participantType appParticipantInfoField;

        private ItemsChoiceType11[] ItemsElementNameField;

        private bool appRatingSpecifiedField;

        private short appRatingField;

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
        public participantType appParticipantInfo {
            get {
                return this.appParticipantInfoField;
            }
            set {
                this.appParticipantInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType11[] ItemsElementName {
            get {
                return this.ItemsElementNameField;
            }
            set {
                this.ItemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool appRatingSpecified {
            get {
                return this.appRatingSpecifiedField;
            }
            set {
                this.appRatingSpecifiedField = value;
            }
        }

        /// <remarks/>
        public short appRating {
            get {
                return this.appRatingField;
            }
            set {
                this.appRatingField = value;
            }
        }

        private string journalNumberField;

        /// <remarks/>
        public string journalNumber {
            get {
                return this.journalNumberField;
            }
            set {
                this.journalNumberField = value;
            }
        }

        private object[] ItemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("appWinner", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

    }
}
