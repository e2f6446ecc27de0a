namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
    public partial class protocolEOK3TypeProtocolInfo {
        private abandonedReasonRef abandonedReasonField;

        private competitionApp2Type[] applicationsInfoField;

        /// <remarks/>
        public abandonedReasonRef abandonedReason {
            get {
                return this.abandonedReasonField;
            }
            set {
                this.abandonedReasonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("applicationInfo", IsNullable=false)]
        public competitionApp2Type[] applicationsInfo {
            get {
                return this.applicationsInfoField;
            }
            set {
                this.applicationsInfoField = value;
            }
        }

    }
}
