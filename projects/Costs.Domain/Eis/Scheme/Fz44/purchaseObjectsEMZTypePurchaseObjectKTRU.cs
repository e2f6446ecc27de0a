/*
 * Extends KTRURef with product characteristics, an OKPD2 reference and a single EKKT or locCatalog
 * choice in Item, and the base-class elements are written before these. When a purchase object's
 * Item holds this class, the serializer writes it as KTRU.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    /// Сведения о КТРУ
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseObjectsEMZTypePurchaseObjectKTRU : KTRURef
    {

        private purchaseObjectsEMZTypePurchaseObjectKTRUCharacteristics characteristicsField;

        private OKPD2Ref oKPD2Field;

        /// <summary>
        /// The element name comes from the runtime type: an EKKTRef writes EKKT, a locCatalogRef
        /// writes locCatalog, and null writes neither. An object of any other type cannot be
        /// serialized.
        /// </summary>
        private object itemField;

        /// <remarks/>
        public purchaseObjectsEMZTypePurchaseObjectKTRUCharacteristics characteristics
        {
            get
            {
                return this.characteristicsField;
            }
            set
            {
                this.characteristicsField = value;
            }
        }

        /// <remarks/>
        public OKPD2Ref OKPD2
        {
            get
            {
                return this.oKPD2Field;
            }
            set
            {
                this.oKPD2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EKKT", typeof(EKKTRef))]
        [System.Xml.Serialization.XmlElementAttribute("locCatalog", typeof(locCatalogRef))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}
