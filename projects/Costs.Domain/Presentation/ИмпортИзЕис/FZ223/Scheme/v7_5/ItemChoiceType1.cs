namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        /// <remarks/>
        attachments,
        /// <remarks/>
        boolean,
        /// <remarks/>
        date,
        /// <remarks/>
        dateTime,
        /// <remarks/>
        integer,
        /// <remarks/>
        nsi,
        /// <remarks/>
        number,
        /// <remarks/>
        @string,
        /// <remarks/>
        text,
        /// <remarks/>
        url,
    }
}
