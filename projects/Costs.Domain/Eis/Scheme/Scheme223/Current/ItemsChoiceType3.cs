namespace Costs.Eis.Scheme.Scheme223.Current {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {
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
    
        // Named by the 223 notice reader; the lot data choice holds no elements of these names,
        // so a document never yields them.
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:nmckSpecified")]
        nmckSpecified,

        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:customerRequirementsSpecified")]
        customerRequirementsSpecified,

        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:smallBusinessSubbjectSpecified")]
        smallBusinessSubbjectSpecified,

        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:maxPriceSpecified")]
        maxPriceSpecified,

        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:ndaSingleSupplierSpecified")]
        ndaSingleSupplierSpecified,

        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:nmckTextInformationSpecified")]
        nmckTextInformationSpecified,

        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:commodityPriceSpecified")]
        commodityPriceSpecified,
    }
}
