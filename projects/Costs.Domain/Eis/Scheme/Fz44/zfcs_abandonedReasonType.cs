namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <summary>Why a procedure was declared failed: the reason code and its name.</summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_abandonedReasonType {

        public string code { get; set; }

        public string name { get; set; }

        public zfcs_abandonedReasonTypeEnum type { get; set; }
    }

    /// <summary>Failure kinds the readers tell apart; the numbered members carry the register's numeric codes.</summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public enum zfcs_abandonedReasonTypeEnum {
        NoInterest,
        [System.Xml.Serialization.XmlEnumAttribute("1")] _1,
        [System.Xml.Serialization.XmlEnumAttribute("3")] _3,
        [System.Xml.Serialization.XmlEnumAttribute("8")] _8,
        [System.Xml.Serialization.XmlEnumAttribute("10")] _10,
        [System.Xml.Serialization.XmlEnumAttribute("11")] _11,
        [System.Xml.Serialization.XmlEnumAttribute("12")] _12,
        [System.Xml.Serialization.XmlEnumAttribute("13")] _13,
        [System.Xml.Serialization.XmlEnumAttribute("14")] _14,
    }
}
