namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_preferenseType {
        [System.Xml.Serialization.XmlElementAttribute("code", typeof(long))]
        [System.Xml.Serialization.XmlElementAttribute("shortName", typeof(string))]
        public object Item { get; set; }

        public decimal prefValue { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prefValueSpecified { get; set; }
    }
}
