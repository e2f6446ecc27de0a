namespace Costs.Eis.Scheme.Scheme223.Current {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1", IncludeInSchema=false)]
    public enum ItemChoiceType5 {
        /// <remarks/>
        financialVolumePositionRub,
        /// <remarks/>
        financialVolumePositionRub44,
        /// <remarks/>
        financialVolumePositionRub44NP,
    }
}
