namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KBK")]
        KBKToDate2016,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KBK2016")]
        KBKTo2016,

        /// <remarks/>
        KVR,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("notSpecified")]
        NoneBudgetOrNone,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("targetArticle")]
        GoalItem,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("financingReceiptCode")]
        FinancingReceiptCode,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("receiptCode")]
        ReceiptCode,
    }
}
