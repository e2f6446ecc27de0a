namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1", IncludeInSchema=false)]
    public enum ItemsChoiceType7 {
        /// <remarks/>
        protocolFCDRegistryNumber,
        /// <remarks/>
        protocolFCODRegistryNumber,
        /// <remarks/>
        protocolFKVORegistryNumber,
        /// <remarks/>
        protocolRZ1RegistryNumber,
        /// <remarks/>
        protocolRZRegistryNumber,
    }
}
