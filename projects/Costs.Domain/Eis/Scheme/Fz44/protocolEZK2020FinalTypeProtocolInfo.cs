namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class protocolEZK2020FinalTypeProtocolInfo {
        private protocolEZK2020FinalTypeProtocolInfoApplicationInfo[] applicationsInfoField;

        private abandonedReasonRef abandonedReasonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("applicationInfo", IsNullable=false)]
        public protocolEZK2020FinalTypeProtocolInfoApplicationInfo[] applicationsInfo {
            get {
                return this.applicationsInfoField;
            }
            set {
                this.applicationsInfoField = value;
            }
        }

        /// <remarks/>
        public abandonedReasonRef abandonedReason {
            get {
                return this.abandonedReasonField;
            }
            set {
                this.abandonedReasonField = value;
            }
        }

    }
}
