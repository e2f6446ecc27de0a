namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolOKOUSingleAppTypeProtocolLot {
        private zfcs_protocolOKOUSingleAppTypeProtocolLotApplication applicationField;

        /// <remarks/>
        public zfcs_protocolOKOUSingleAppTypeProtocolLotApplication application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }

        private zfcs_abandonedReasonType abandonedReasonField;

        /// <remarks/>
        public zfcs_abandonedReasonType abandonedReason {
            get {
                return this.abandonedReasonField;
            }
            set {
                this.abandonedReasonField = value;
            }
        }
    }
}
