namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType54 {
        /// <remarks/>
        EP,
        /// <remarks/>
        EPLink,
        /// <remarks/>
        EPNew,
        /// <remarks/>
        EPSpecialLink,
        /// <remarks/>
        EPSpecialNew,
        /// <remarks/>
        EPSpecial_refuseLink,
        /// <remarks/>
        EPSpecial_refuseNew,
        /// <remarks/>
        EP_refuse,
        /// <remarks/>
        EP_refuseLink,
        /// <remarks/>
        EP_refuseNew,
        /// <remarks/>
        authQualifiedContractors,
        /// <remarks/>
        authority,
        /// <remarks/>
        authorityAgency,
        /// <remarks/>
        authorityAgencyNew,
        /// <remarks/>
        authorityNew,
        /// <remarks/>
        authorityQualifiedContractors,
        /// <remarks/>
        commission44,
        /// <remarks/>
        commission94,
        /// <remarks/>
        contractService,
        /// <remarks/>
        contractServiceOfficer,
        /// <remarks/>
        customer,
        /// <remarks/>
        customerNew,
        /// <remarks/>
        guarantor,
        /// <remarks/>
        legalEntity307,
        /// <remarks/>
        legalEntity44,
        /// <remarks/>
        specialized,
        /// <remarks/>
        specializedNew,
    }
}
