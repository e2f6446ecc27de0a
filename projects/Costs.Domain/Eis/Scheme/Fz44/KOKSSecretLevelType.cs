using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/base/1")]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
public enum KOKSSecretLevelType {
    
    /// <remarks/>
    L0,
    
    /// <remarks/>
    L1,
    
    /// <remarks/>
    L2,
    
    /// <remarks/>
    L3,
}
}
