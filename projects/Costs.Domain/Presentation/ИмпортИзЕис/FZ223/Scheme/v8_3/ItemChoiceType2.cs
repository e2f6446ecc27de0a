namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1", IncludeInSchema=false)]
    public enum ItemChoiceType2 {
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
        table,
        /// <remarks/>
        text,
        /// <remarks/>
        url,
    }
}
