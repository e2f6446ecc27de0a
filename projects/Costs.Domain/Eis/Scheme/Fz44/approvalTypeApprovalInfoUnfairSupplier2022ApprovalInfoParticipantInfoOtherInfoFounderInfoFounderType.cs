using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/KOTypes/1")]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
public enum approvalTypeApprovalInfoUnfairSupplier2022ApprovalInfoParticipantInfoOtherInfoFounderInfoFounderType {
    
    /// <remarks/>
    FOUNDER,
    
    /// <remarks/>
    PARTICIPANT,
    
    /// <remarks/>
    MEMBER,
}
}
