namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType60 {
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
        FC_authority,
        /// <remarks/>
        FC_authorityNew,
        /// <remarks/>
        OOS_authority,
        /// <remarks/>
        OOS_authorityNew,
        /// <remarks/>
        OOS_support,
        /// <remarks/>
        OOS_supportNew,
        /// <remarks/>
        RC_authority,
        /// <remarks/>
        RC_authorityNew,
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
        other,
        /// <remarks/>
        otherNew,
        /// <remarks/>
        specialized,
        /// <remarks/>
        specializedNew,
    }
}
