namespace Costs.Eis.Scheme.SchemeInterfaces223 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public enum supplierTypeEnum {
        /// <remarks/>
        P,
        /// <remarks/>
        L,
    }
}
