namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class participantTypeRegisterInRFTaxBodiesInfo {
        private string INNField;

        /// <remarks/>
        public string INN {
            get {
                return this.INNField;
            }
            set {
                this.INNField = value;
            }
        }

        private string KPPField;

        /// <remarks/>
        public string KPP {
            get {
                return this.KPPField;
            }
            set {
                this.KPPField = value;
            }
        }
    }
}
