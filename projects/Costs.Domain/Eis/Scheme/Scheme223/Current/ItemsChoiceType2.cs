namespace Costs.Eis.Scheme.Scheme223.Current {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/orderClauseList/1", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        /// <remarks/>
        additionalInfo,
        /// <remarks/>
        approveDate,
        /// <remarks/>
        approverName,
        /// <remarks/>
        contractSignProcedure,
        /// <remarks/>
        dateDecision,
        /// <remarks/>
        effectiveDate,
        /// <remarks/>
        extendFields,
        /// <remarks/>
        headAgency,
        /// <remarks/>
        headAgencyLinkReason,
        /// <remarks/>
        headRegistrationNumber,
        /// <remarks/>
        numberDecision,
        /// <remarks/>
        orderOfPurchase,
        /// <remarks/>
        planChangeDate,
        /// <remarks/>
        purchaseMethod,
        /// <remarks/>
        templateStructure,
        /// <remarks/>
        templateVersion,
        /// <remarks/>
        textDecision,
    }
}
