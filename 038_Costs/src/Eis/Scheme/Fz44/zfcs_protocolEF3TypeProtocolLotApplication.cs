namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolEF3TypeProtocolLotApplication {
        private string appParticipantField;

        private string appParticipantInfoField;

        private string ItemsElementNameField;

        private bool appRatingSpecifiedField;

        private string appRatingField;

        /// <remarks/>
        public string appParticipant {
            get {
                return this.appParticipantField;
            }
            set {
                this.appParticipantField = value;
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
        public string ItemsElementName {
            get {
                return this.ItemsElementNameField;
            }
            set {
                this.ItemsElementNameField = value;
            }
        }

        /// <remarks/>
        public bool appRatingSpecified {
            get {
                return this.appRatingSpecifiedField;
            }
            set {
                this.appRatingSpecifiedField = value;
            }
        }

        /// <remarks/>
        public string appRating {
            get {
                return this.appRatingField;
            }
            set {
                this.appRatingField = value;
            }
        }

    }
}
