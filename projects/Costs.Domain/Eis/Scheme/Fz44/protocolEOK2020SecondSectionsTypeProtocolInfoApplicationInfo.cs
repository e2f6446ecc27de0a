namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfo {
        private protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfoCommonInfo commonInfoField;

        /// <remarks/>
        public protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfoCommonInfo commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }

        private protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfoAdmittedInfo admittedInfoField;

        /// <remarks/>
        public protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfoAdmittedInfo admittedInfo {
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
