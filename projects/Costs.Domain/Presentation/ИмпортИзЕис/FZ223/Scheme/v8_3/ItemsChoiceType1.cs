namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/orderClauseList/1", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        /// <remarks/>
        additionalInfo,
        /// <remarks/>
        approveDate,
        /// <remarks/>
        approverName,
        /// <remarks/>
        contractSignProcedure,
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
        purchaseMethod,
        /// <remarks/>
        templateStructure,
        /// <remarks/>
        templateVersion,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:code")]
        code,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:digitalCode")]
        digitalCode,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/types/1:letterCode")]
        letterCode,
    }
}
