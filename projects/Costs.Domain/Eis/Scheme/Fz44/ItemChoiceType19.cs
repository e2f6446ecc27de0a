namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType19 {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/oos/types/1:KTRU")]
        KTRU,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/oos/types/1:OKPD")]
        OKPD,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/oos/types/1:OKPD2")]
        OKPD2,
        /// <remarks/>
        KOSGUCode,
        /// <remarks/>
        KVRCode,
        /// <remarks/>
        KESRCode,
    }
}
