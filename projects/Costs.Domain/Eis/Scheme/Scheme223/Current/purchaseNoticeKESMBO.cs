/*
 * Maps a purchase-notice XML root element onto classes. XmlSerializer fills body and then its item
 * from the matching child elements. The get-only Body and Item then expose that same data through
 * the shared notice interfaces.
 */
namespace Costs.Eis.Scheme.Scheme223.Current {

    using System.Xml.Serialization;

    /// <summary>The purchaseNoticeKESMBO document: its body holds one notice item.</summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1", IsNullable=false)]
    public partial class purchaseNoticeKESMBO : packetType, IPurchaseNotice {

        /// <summary>
        /// XmlSerializer binds the body element here through this public setter, and leaves it null
        /// when that element is absent.
        /// </summary>
        public purchaseNoticeKESMBOBody body { get; set; }

        /// <summary>
        /// XmlSerializer skips this read-only property, so it adds no element and returns the same
        /// object as body.
        /// </summary>
        public IPurchaseNoticeBody Body => this.body;
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeKESMBOBody : IPurchaseNoticeBody {

        public purchaseNoticeKESMBOItemType item { get; set; }
        /// <summary>
        /// The as cast yields null rather than throwing when item is null or does not implement
        /// IPurchaseNoticeItem.
        /// </summary>
        public IPurchaseNoticeItem Item => item as IPurchaseNoticeItem;
    }
}
