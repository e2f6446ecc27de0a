namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public enum zfcs_responsibleRoleType {
        /// <remarks/>
        Concentrator,
        /// <remarks/>
        ConcentratorOwner,
        /// <remarks/>
        Coordinator,
        /// <remarks/>
        CoordinatorOwner,
        /// <remarks/>
        Joint,
        /// <remarks/>
        JointOwner,
        /// <remarks/>
        OperatorOwner,
        /// <remarks/>
        OrganizerOperator,
        /// <remarks/>
        orgPerform,
        /// <remarks/>
        oth,
        /// <remarks/>
        CU,
    }
}
