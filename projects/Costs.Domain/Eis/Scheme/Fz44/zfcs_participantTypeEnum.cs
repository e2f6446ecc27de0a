namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public enum zfcs_participantTypeEnum {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("U")]
        ЮрЛицоРФ,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UF")]
        ЮрЛицоИностранноеГосударство,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        ФизическоеЛицо,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PF")]
        ФизическоеЛицоИностранноеГосударство,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("IP")]
        ИндивидуальныйПредприниматель,
    }
}
