namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute()]
    public partial class protocolEOK2020SecondSectionsTypeProtocolInfo {

        private protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfo[] applicationsInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("applicationInfo", IsNullable=false)]
        public protocolEOK2020SecondSectionsTypeProtocolInfoApplicationInfo[] applicationsInfo {
            get {
                return this.applicationsInfoField;
            }
            set {
                this.applicationsInfoField = value;
            }
        }

        private abandonedReasonRef abandonedReasonField;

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
