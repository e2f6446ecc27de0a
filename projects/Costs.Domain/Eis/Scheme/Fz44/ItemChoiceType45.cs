namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType45 {
        /// <remarks/>
        KTRUInfo,
        /// <remarks/>
        OKPD2Info,
        /// <remarks/>
        templateKTRUInfo,
        /// <remarks/>
        undefined,
    }
}
