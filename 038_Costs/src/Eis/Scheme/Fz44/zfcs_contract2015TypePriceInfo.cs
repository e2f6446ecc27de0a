namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypePriceInfo {
        private string ItemsElementNameField;

        private zfcs_contract2015TypePriceInfoItems ItemsField;

        /// <remarks/>
        public string ItemsElementName {
            get {
                return this.ItemsElementNameField;
            }
            set {
                this.ItemsElementNameField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015TypePriceInfoItems Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

    }
}
