namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType55 {
        /// <remarks/>
        EPSpecial_failureLink,
        /// <remarks/>
        EPSpecial_failureNew,
        /// <remarks/>
        EP_failure,
        /// <remarks/>
        EP_failureLink,
        /// <remarks/>
        EP_failureNew,
    }
}
