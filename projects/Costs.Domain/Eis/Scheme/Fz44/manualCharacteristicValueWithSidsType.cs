namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class manualCharacteristicValueWithSidsType {
        private object[] ItemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OKEI", typeof(OKEIRef))]
        [System.Xml.Serialization.XmlElementAttribute("qualityDescription", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("rangeSet", typeof(manualCharacteristicValueWithSidsTypeRangeSet))]
        [System.Xml.Serialization.XmlElementAttribute("valueFormat", typeof(ktruCharacteristicValueFormatType))]
        [System.Xml.Serialization.XmlElementAttribute("valueSet", typeof(manualCharacteristicValueWithSidsTypeValueSet))]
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
