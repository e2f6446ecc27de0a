namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/common/1")]
    public enum signatureType {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CAdES-BES")]
        CAdESBES,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CAdES-A")]
        CAdESA,
    }
}
