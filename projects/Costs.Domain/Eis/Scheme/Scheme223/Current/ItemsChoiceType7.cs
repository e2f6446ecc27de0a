namespace Costs.Eis.Scheme.Scheme223.Current {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1", IncludeInSchema=false)]
    public enum ItemsChoiceType7 {
        /// <remarks/>
        commodityPrice,
        /// <remarks/>
        currency,
        /// <remarks/>
        initialSum,
        /// <remarks/>
        initialSumInfo,
        /// <remarks/>
        maxContractPrice,
        /// <remarks/>
        priceFormula,
    }
}
