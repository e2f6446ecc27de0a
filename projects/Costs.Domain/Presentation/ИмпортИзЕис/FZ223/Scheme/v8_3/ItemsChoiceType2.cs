namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchasePlan/1", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        /// <remarks/>
        purchasePeriodMonth,
        /// <remarks/>
        purchasePeriodQuarter,
        /// <remarks/>
        purchasePeriodYear,
        /// <remarks/>
        purchasePlannedDate,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:additionalInfo")]
        additionalInfo,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:approveDate")]
        approveDate,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:approverName")]
        approverName,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:contractSignProcedure")]
        contractSignProcedure,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:effectiveDate")]
        effectiveDate,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:extendFields")]
        extendFields,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:headAgency")]
        headAgency,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:headAgencyLinkReason")]
        headAgencyLinkReason,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:headRegistrationNumber")]
        headRegistrationNumber,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:purchaseMethod")]
        purchaseMethod,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:templateStructure")]
        templateStructure,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://zakupki.gov.ru/223fz/orderClauseList/1:templateVersion")]
        templateVersion,
    }
}
