namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1", IncludeInSchema=false)]
    public enum ItemsChoiceType4 {
        /// <remarks/>
        initialSum,
        /// <remarks/>
        maxContractPrice,
        /// <remarks/>
        maxContractPriceRub,
        /// <remarks/>
        price,
        /// <remarks/>
        priceFormula,
        /// <remarks/>
        priceRub,
        /// <remarks/>
        startingContractPriceRub,
    }
}
