namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class relativeAndNotRelativeTerms2022Type {
        private object ItemField;


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("notRelativeTermsInfo", typeof(relativeAndNotRelativeTerms2022TypeNotRelativeTermsInfo))]
        [System.Xml.Serialization.XmlElementAttribute("relativeTermsInfo", typeof(relativeAndNotRelativeTerms2022TypeRelativeTermsInfo))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

    }
}
