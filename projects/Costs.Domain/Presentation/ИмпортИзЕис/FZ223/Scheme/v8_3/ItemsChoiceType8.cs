namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1", IncludeInSchema=false)]
    public enum ItemsChoiceType8 {
        /// <remarks/>
        purchasePeriodMonth,
        /// <remarks/>
        purchasePeriodQuarter,
        /// <remarks/>
        purchasePeriodYear,
        /// <remarks/>
        purchasePlannedDate,
    }
}
