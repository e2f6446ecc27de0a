namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:letterCode")]
        letterCode,
        /// <remarks/>
        code,
        /// <remarks/>
        digitalCode,
    }
}
