/*
 * Lets XmlSerializer read the root contract element of the contract/1 namespace as three nested
 * objects, body, then item, then contractData, so callers reach the contract data through three
 * property hops.
 */
namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {

    using System.Xml.Serialization;

    /// <summary>The 8.3 contract document: one item whose contractData carries the contract.</summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1", IsNullable=false)]
    public partial class contract {

        /// <summary>
        /// Bound to the body child element by property name, and left null when that element is
        /// absent.
        /// </summary>
        public contractBody body { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class contractBody {

        /// <summary>
        /// Also null if body has no item element, so each level needs a null check before
        /// contractData is read.
        /// </summary>
        public contractBodyItem item { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class contractBodyItem {

        public contractDataType contractData { get; set; }
    }
}
