namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <summary>Reference to a failure reason of the register's reference book, by code and name.</summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public partial class abandonedReasonRef {

        public string code { get; set; }

        public string name { get; set; }
    }
}
