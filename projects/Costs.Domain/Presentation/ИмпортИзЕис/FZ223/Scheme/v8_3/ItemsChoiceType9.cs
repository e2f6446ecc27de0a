namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemsChoiceType9 {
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
    }
}
