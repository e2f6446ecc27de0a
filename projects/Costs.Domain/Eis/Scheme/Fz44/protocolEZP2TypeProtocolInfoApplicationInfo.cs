namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class protocolEZP2TypeProtocolInfoApplicationInfo {
        private participantType appParticipantInfoField;

        private protocolEZP2TypeProtocolInfoApplicationInfoAdmittedInfo admittedInfoField;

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
        public protocolEZP2TypeProtocolInfoApplicationInfoAdmittedInfo admittedInfo {
            get {
                return this.admittedInfoField;
            }
            set {
                this.admittedInfoField = value;
            }
        }

        private protocolEZP2TypeProtocolInfoApplicationInfoCommonInfo commonInfoField;

        /// <remarks/>
        public protocolEZP2TypeProtocolInfoApplicationInfoCommonInfo commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }

        private string finalPriceField;

        /// <remarks/>
        public string finalPrice {
            get {
                return this.finalPriceField;
            }
            set {
                this.finalPriceField = value;
            }
        }

    }
}
