namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolEF2Type {
        private zfcs_protocolEF2TypeProtocolLot protocolLotField;

        private System.DateTime publishDateField;

        /// <remarks/>
        public zfcs_protocolEF2TypeProtocolLot protocolLot {
            get {
                return this.protocolLotField;
            }
            set {
                this.protocolLotField = value;
            }
        }

        /// <remarks/>
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }

    }
}
