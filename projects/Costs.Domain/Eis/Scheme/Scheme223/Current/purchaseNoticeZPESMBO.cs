/*
 * Binds this notice's XML root and its anonymous body type to classes. Deserialization sets body
 * and item, and callers then read them through IPurchaseNotice and IPurchaseNoticeBody.
 */
namespace Costs.Eis.Scheme.Scheme223.Current {

    using System.Xml.Serialization;

    /// <summary>The purchaseNoticeZPESMBO document: its body holds one notice item.</summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1", IsNullable=false)]
    public partial class purchaseNoticeZPESMBO : packetType, IPurchaseNotice {

        /// <summary>
        /// This setter must stay public and writable for XmlSerializer to fill it from the body
        /// element.
        /// </summary>
        public purchaseNoticeZPESMBOBody body { get; set; }

        /// <summary>
        /// Has no setter, so it is never serialized, and it reads null whenever body is null.
        /// </summary>
        public IPurchaseNoticeBody Body => this.body;
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseNoticeZPESMBOBody : IPurchaseNoticeBody {

        /// <summary>
        /// XmlSerializer fills this from the item element inside body.
        /// </summary>
        public purchaseNoticeZPESMBOItemType item { get; set; }
        /// <summary>
        /// Callers must check for null, because the as cast returns null for a missing item or a
        /// type without IPurchaseNoticeItem.
        /// </summary>
        public IPurchaseNoticeItem Item => item as IPurchaseNoticeItem;
    }
}
