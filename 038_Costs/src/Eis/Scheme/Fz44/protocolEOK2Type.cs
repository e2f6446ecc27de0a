namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/export/1")]
    public partial class protocolEOK2Type {
        private protocolEOK2TypeProtocolInfo protocolInfoField;

        private protocolEOK2TypeCommonInfo commonInfoField;

        /// <remarks/>
        public protocolEOK2TypeProtocolInfo protocolInfo {
            get {
                return this.protocolInfoField;
            }
            set {
                this.protocolInfoField = value;
            }
        }

        /// <remarks/>
        public protocolEOK2TypeCommonInfo commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }

    }
}
