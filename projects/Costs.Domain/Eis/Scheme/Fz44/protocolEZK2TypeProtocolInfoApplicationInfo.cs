namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class protocolEZK2TypeProtocolInfoApplicationInfo {
        private protocolEZK2TypeProtocolInfoApplicationInfoCommonInfo commonInfoField;

        /// <remarks/>
        public protocolEZK2TypeProtocolInfoApplicationInfoCommonInfo commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }

        private protocolEZK2TypeProtocolInfoApplicationInfoAdmittedInfo admittedInfoField;

        /// <remarks/>
        public protocolEZK2TypeProtocolInfoApplicationInfoAdmittedInfo admittedInfo {
            get {
                return this.admittedInfoField;
            }
            set {
                this.admittedInfoField = value;
            }
        }

        private participantType appParticipantInfoField;

        /// <remarks/>
        public participantType appParticipantInfo {
            get {
                return this.appParticipantInfoField;
            }
            set {
                this.appParticipantInfoField = value;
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
