using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
public enum ItemsChoiceType5 {
    
    /// <remarks/>
    fromDate,
    
    /// <remarks/>
    otherPeriodText,
    
    /// <remarks/>
    toDate,
}
}
