namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <summary>An additional requirement nested under a requirement, named by its short name.</summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_requirementWithAddReqsTypeAddRequirement {

        public string shortName { get; set; }
    }
}
