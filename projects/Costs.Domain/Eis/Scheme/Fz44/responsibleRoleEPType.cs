namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public enum responsibleRoleEPType {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        /// <remarks/>
        JUNIOR_CUSTOMER,
        /// <remarks/>
        OPERATOR,
        /// <remarks/>
        ORGANIZER,
        /// <remarks/>
        SENIOR_CUSTOMER,
        /// <remarks/>
        SENIOR_OPERATOR,
        /// <remarks/>
        SPECIALIZED_ORGANIZER,
        /// <remarks/>
        SUPPLIER,
        /// <remarks/>
        SUPPLIER_REPRESENTITVE,
    }
}
