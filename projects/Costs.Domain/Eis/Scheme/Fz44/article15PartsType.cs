namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public enum article15PartsType {
        /// <remarks/>
        P4,
        /// <remarks/>
        P5,
        /// <remarks/>
        P6,
        /// <remarks/>
        P41,
        /// <remarks/>
        P43,
        /// <remarks/>
        P44,
    }
}
