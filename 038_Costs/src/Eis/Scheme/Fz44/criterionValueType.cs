namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class criterionValueType {
        private criterionValueTypeItems ItemsField;

        private string ItemsElementNameField;

        /// <remarks/>
        public criterionValueTypeItems Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

        /// <remarks/>
        public string ItemsElementName {
            get {
                return this.ItemsElementNameField;
            }
            set {
                this.ItemsElementNameField = value;
            }
        }

    }
}
