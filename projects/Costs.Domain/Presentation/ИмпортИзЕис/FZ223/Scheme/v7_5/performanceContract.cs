/*
 * Maps the contract performance XML document for XmlSerializer: the root performanceContract
 * element holds a header and a body, the body holds one item, and that item's
 * performanceContractData carries the data. The nested classes are anonymous schema types, so each
 * element takes its name from its property and its namespace from the property's or class's
 * attribute.
 */
namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    using System.Xml.Serialization;

    /// <summary>
    /// The contract performance document: a header in the types namespace and one item whose
    /// performanceContractData carries the performance data.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1", IsNullable=false)]
    public partial class performanceContract {

        /// <summary>
        /// The header element sits in the types namespace, unlike its siblings, so without this
        /// attribute header would stay null on read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
        public performanceContractHeader header { get; set; }

        public performanceContractBody body { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/types/1")]
    public partial class performanceContractHeader {

        /// <summary>
        /// No attribute here, so guid takes the header class's types namespace.
        /// </summary>
        public string guid { get; set; }

        /// <summary>
        /// Non-nullable, so a missing element leaves DateTime.MinValue.
        /// </summary>
        public System.DateTime createDateTime { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class performanceContractBody {

        public performanceContractBodyItem item { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class performanceContractBodyItem {

        /// <summary>
        /// Set explicitly because the item class itself is in the contract namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://zakupki.gov.ru/223fz/types/1")]
        public string guid { get; set; }

        public performanceContractDataType performanceContractData { get; set; }
    }
}
