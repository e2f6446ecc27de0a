namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/revenue/1", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {
        /// <remarks/>
        activitiesInfo,
        /// <remarks/>
        childRevenue,
        /// <remarks/>
        commonRevenue,
        /// <remarks/>
        mainOrganization,
        /// <remarks/>
        organizations,
        /// <remarks/>
        participating,
        /// <remarks/>
        periodQuarter,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:commodityPrice")]
        commodityPrice,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:commodityPriceRub")]
        commodityPriceRub,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:currency")]
        currency,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:exchangeInfo")]
        exchangeInfo,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:initialSum")]
        initialSum,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:initialSumInfo")]
        initialSumInfo,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:maxContractPrice")]
        maxContractPrice,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:maxContractPriceRub")]
        maxContractPriceRub,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:priceFormula")]
        priceFormula,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:startingContractPriceRub")]
        startingContractPriceRub,
    }
}
