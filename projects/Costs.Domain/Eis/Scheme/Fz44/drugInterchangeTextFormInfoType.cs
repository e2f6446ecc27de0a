namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class drugInterchangeTextFormInfoType {
        private drugInterchangeTextFormInfoTypeDrugInfo[] drugInfoField;


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugInfo")]
        public drugInterchangeTextFormInfoTypeDrugInfo[] drugInfo {
            get {
                return this.drugInfoField;
            }
            set {
                this.drugInfoField = value;
            }
        }

    }
}
