namespace Costs.Eis.Scheme.Scheme223.Current {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemsChoiceType13 {
        /// <remarks/>
        INN,
        /// <remarks/>
        KPP,
        /// <remarks/>
        OKFS,
        /// <remarks/>
        OKOPF,
        /// <remarks/>
        OKPO,
        /// <remarks/>
        OKSM,
        /// <remarks/>
        address,
        /// <remarks/>
        email,
        /// <remarks/>
        fullName,
        /// <remarks/>
        notPublishedOnEIS,
        /// <remarks/>
        phone,
        /// <remarks/>
        status,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/revenue/1:activitiesInfo")]
        activitiesInfo,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/revenue/1:childRevenue")]
        childRevenue,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/revenue/1:commonRevenue")]
        commonRevenue,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/revenue/1:mainOrganization")]
        mainOrganization,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/revenue/1:organizations")]
        organizations,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/revenue/1:participating")]
        participating,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/revenue/1:periodQuarter")]
        periodQuarter,
    }
}
