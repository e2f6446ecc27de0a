namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class drugInterchangeReferenceInfoType {
        private drugInterchangeReferenceInfoTypeDrugInfo[] drugInfoField;

        private drugInterchangeReferenceInfoTypeInterchangeGroupInfo interchangeGroupInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugInfo")]
        public drugInterchangeReferenceInfoTypeDrugInfo[] drugInfo {
            get {
                return this.drugInfoField;
            }
            set {
                this.drugInfoField = value;
            }
        }

        /// <remarks/>
        public drugInterchangeReferenceInfoTypeInterchangeGroupInfo interchangeGroupInfo {
            get {
                return this.interchangeGroupInfoField;
            }
            set {
                this.interchangeGroupInfoField = value;
            }
        }

    }
}
