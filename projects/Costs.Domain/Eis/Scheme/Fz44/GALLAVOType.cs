namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class GALLAVOType {
        private string GALLAVOGuidField;

        private string GALLAVOAddressField;

        /// <remarks/>
        public string GALLAVOGuid {
            get {
                return this.GALLAVOGuidField;
            }
            set {
                this.GALLAVOGuidField = value;
            }
        }

        /// <remarks/>
        public string GALLAVOAddress {
            get {
                return this.GALLAVOAddressField;
            }
            set {
                this.GALLAVOAddressField = value;
            }
        }

    }
}
