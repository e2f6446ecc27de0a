namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <summary>An additional requirement nested under a 2020 requirement, named by its short name.</summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class requirement2020WithAddReqsTypeAddRequirement {

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
        public string shortName { get; set; }
    }
}
