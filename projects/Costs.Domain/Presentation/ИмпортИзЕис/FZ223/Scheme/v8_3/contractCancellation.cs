/*
 * Maps a contractCancellation XML document in the 223fz contract namespace onto a chain of three
 * classes for XmlSerializer: the root holds body, body holds item, and item holds
 * contractCancellationData. The two nested classes are anonymous, so they bind only to elements
 * inside this root.
 */
namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3 {

    using System.Xml.Serialization;

    /// <summary>The contract cancellation document: one item whose contractCancellationData carries the data.</summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1", IsNullable=false)]
    public partial class contractCancellation {

        /// <summary>
        /// Stays null when the body element is absent, so readers must null-check each level.
        /// </summary>
        public contractCancellationBody body { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class contractCancellationBody {

        /// <summary>
        /// Holds one item, not a list.
        /// </summary>
        public contractCancellationBodyItem item { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class contractCancellationBodyItem {

        /// <summary>
        /// The cancellation data is read from here, as root.body.item.contractCancellationData.
        /// </summary>
        public contractCancellationDataType contractCancellationData { get; set; }
    }
}
