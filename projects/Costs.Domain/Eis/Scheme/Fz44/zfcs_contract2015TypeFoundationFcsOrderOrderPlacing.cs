namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public enum zfcs_contract2015TypeFoundationFcsOrderOrderPlacing {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11011")]
        Item11011,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11013")]
        Item11013,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11021")]
        Item11021,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11023")]
        Item11023,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11031")]
        Item11031,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11033")]
        Item11033,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11042")]
        Item11042,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11044")]
        Item11044,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11052")]
        Item11052,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11054")]
        Item11054,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11062")]
        Item11062,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11064")]
        Item11064,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12011")]
        Item12011,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12022")]
        Item12022,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12024")]
        Item12024,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13011")]
        Item13011,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13013")]
        Item13013,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14011")]
        Item14011,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14013")]
        Item14013,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("20000")]
        Item20000,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("40000")]
        Item40000,
    }
}
