namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class drugInterchangeManualInfoType {
        private drugInterchangeManualInfoTypeDrugInfo[] drugInfoField;

        private bool isInterchangeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugInfo")]
        public drugInterchangeManualInfoTypeDrugInfo[] drugInfo {
            get {
                return this.drugInfoField;
            }
            set {
                this.drugInfoField = value;
            }
        }

        /// <remarks/>
        public bool isInterchange {
            get {
                return this.isInterchangeField;
            }
            set {
                this.isInterchangeField = value;
            }
        }

    }
}
