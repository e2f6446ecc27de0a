/*
 * XmlSerializer maps the contract document onto a chain of classes: the root contract holds body,
 * body holds one item, and item holds contractData. The short form contractCutted reuses the same
 * contractBody, so both roots are read through one path. Callers that go through Icontract reach
 * the same body object that deserialization filled.
 */
namespace Costs.Eis.Scheme.Scheme223.Current {

    using System.Xml.Serialization;

    /// <summary>The contract document: one item whose contractData carries the contract.</summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1", IsNullable=false)]
    public partial class contract : packetType, Costs.Eis.Scheme.SchemeInterfaces223.Icontract {

        /// <summary>
        /// Left null by deserialization when the document has no body element.
        /// </summary>
        public contractBody body { get; set; }

        /// <summary>
        /// Explicit interface member that hands the concrete body to Icontract callers as
        /// IcontractBody, so a missing body reaches them as null too.
        /// </summary>
        Costs.Eis.Scheme.SchemeInterfaces223.IcontractBody Costs.Eis.Scheme.SchemeInterfaces223.Icontract.body => this.body;
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class contractBody : Costs.Eis.Scheme.SchemeInterfaces223.IcontractBody {

        /// <summary>
        /// Single item, not a list; null when absent.
        /// </summary>
        public contractBodyItem item { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    public partial class contractBodyItem {

        /// <summary>
        /// End of the chain, where the contract data sits.
        /// </summary>
        public contractDataType contractData { get; set; }
    }

    /// <summary>The short form of the contract document, read the same way as the full one.</summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/223fz/contract/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://zakupki.gov.ru/223fz/contract/1", IsNullable=false)]
    public partial class contractCutted : packetType {

        public contractBody body { get; set; }
    }
}
