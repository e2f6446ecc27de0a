namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolZPFinalTypeProtocolLotApplication {
        private zfcs_participantType[] appParticipantField;

        private string priceField;

        private bool bestOfferField;

        private bool bestOfferSpecifiedField;

        private int appRatingField;

        private bool appRatingSpecifiedField;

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
        public bool bestOffer {
            get {
                return this.bestOfferField;
            }
            set {
                this.bestOfferField = value;
            }
        }

        /// <remarks/>
        public bool bestOfferSpecified {
            get {
                return this.bestOfferSpecifiedField;
            }
            set {
                this.bestOfferSpecifiedField = value;
            }
        }

        /// <remarks/>
        public int appRating {
            get {
                return this.appRatingField;
            }
            set {
                this.appRatingField = value;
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

    }
}
