namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolEvasionType {
        private zfcs_protocolEvasionTypeProtocolLot protocolLotField;

        private string protocolNumberField;

        /// <remarks/>
        public zfcs_protocolEvasionTypeProtocolLot protocolLot {
            get {
                return this.protocolLotField;
            }
            set {
                this.protocolLotField = value;
            }
        }

        /// <remarks/>
        public string protocolNumber {
            get {
                return this.protocolNumberField;
            }
            set {
                this.protocolNumberField = value;
            }
        }

    }
}
