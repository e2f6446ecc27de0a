namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class KTRUCharacteristicValueWithSidsType {

        private object[] ItemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OKEI", typeof(OKEIRef))]
        [System.Xml.Serialization.XmlElementAttribute("qualityDescription", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("rangeSet", typeof(KTRUCharacteristicValueWithSidsTypeRangeSet))]
        [System.Xml.Serialization.XmlElementAttribute("valueSet", typeof(KTRUCharacteristicValueWithSidsTypeValueSet))]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
    }
}
