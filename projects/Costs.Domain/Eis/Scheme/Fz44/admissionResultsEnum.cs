using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/base/1")]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
public enum admissionResultsEnum {
    
    /// <remarks/>
    WIN_OFFER,
    
    /// <remarks/>
    LIKE_WIN_OFFER,
    
    /// <remarks/>
    SECOND_OFFER,
    
    /// <remarks/>
    PASS_OFFER,
}
}
