namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFoundationFcsOrder {
        private object ItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("notOosOrder", typeof(zfcs_contract2015TypeFoundationFcsOrderNotOosOrder))]
        [System.Xml.Serialization.XmlElementAttribute("order", typeof(zfcs_contract2015TypeFoundationFcsOrderOrder))]
        [System.Xml.Serialization.XmlElementAttribute("singleCustomer", typeof(zfcs_contract2015TypeFoundationFcsOrderSingleCustomer))]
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
