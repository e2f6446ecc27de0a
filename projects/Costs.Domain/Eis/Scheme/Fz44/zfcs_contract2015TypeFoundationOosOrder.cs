namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFoundationOosOrder {

        private object ItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("order", typeof(zfcs_contract2015TypeFoundationOosOrderOrder))]
        [System.Xml.Serialization.XmlElementAttribute("other", typeof(zfcs_contract2015TypeFoundationOosOrderOther))]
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
