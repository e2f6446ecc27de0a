namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType16 {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KBK2016")]
        KBKTo2016,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KBK2016First3Number")]
        KBKTo2016First3Number,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KBK")]
        KBKToDate2016,
    }
}
