/*
 * Describes one drug purchase object: identifiers, a name, a reference-based drug description, two
 * optional flags, a mixed list of quantity and price elements, and the foreign-goods restrictions.
 * XmlSerializer reads and writes it. Its value-type members pair with Specified flags, so an
 * absent element can be told apart from a zero or false value. The Items and ItemsElementName
 * arrays work as a pair: for each item, the entry at the same index names the XML element it came
 * from or goes to.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <summary>
    /// Информация об объекте закупки вида Лекарственный препарат для медицинского примениния
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfo
    {

        /// <summary>
        /// sid is a long, so it is 0 both when unset and when absent. sidSpecified records whether
        /// the element exists, and sid is written only when that flag is true.
        /// </summary>
        private long sidField;

        private bool sidFieldSpecified;

        private string externalSidField;

        /// <summary>
        /// Null leaves the element out; when set, it carries the drugsInfo choice and the optional
        /// mustSpecifyDrugPackage part.
        /// </summary>
        private purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo objectInfoUsingReferenceInfoField;

        private string nameField;

        /// <summary>
        /// isZNVLP and isNarcotic are written only when their Specified flags are true. After
        /// reading, a false value with its flag false means the element was missing, not that it
        /// held false.
        /// </summary>
        private bool isZNVLPField;

        private bool isZNVLPFieldSpecified;

        private bool isNarcoticField;

        private bool isNarcoticFieldSpecified;

        /// <summary>
        /// Items may hold instances of the four mapped types. The positionPrice and pricePerUnit
        /// elements share the CLR type string, so the element name cannot be inferred from the
        /// value and has to come from ItemsElementName.
        /// </summary>
        private object[] itemsField;

        /// <summary>
        /// Must stay the same length and order as Items. Example: Items holding "100.00" then
        /// "10.00", with name entries for positionPrice then pricePerUnit, writes a positionPrice
        /// element followed by a pricePerUnit element. Swapping the two name entries swaps the
        /// element names but leaves the values in place.
        /// </summary>
        private ItemsChoiceType35[] itemsElementNameField;

        /// <summary>
        /// A nested object shared in shape with the general purchase object; null omits the
        /// element.
        /// </summary>
        private restrictionsInfoType restrictionsInfoField;

        /// <remarks/>
        public long sid
        {
            get
            {
                return this.sidField;
            }
            set
            {
                this.sidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified
        {
            get
            {
                return this.sidFieldSpecified;
            }
            set
            {
                this.sidFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string externalSid
        {
            get
            {
                return this.externalSidField;
            }
            set
            {
                this.externalSidField = value;
            }
        }

        /// <remarks/>
        public purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo objectInfoUsingReferenceInfo
        {
            get
            {
                return this.objectInfoUsingReferenceInfoField;
            }
            set
            {
                this.objectInfoUsingReferenceInfoField = value;
            }
        }

        /// <remarks/>
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public bool isZNVLP
        {
            get
            {
                return this.isZNVLPField;
            }
            set
            {
                this.isZNVLPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isZNVLPSpecified
        {
            get
            {
                return this.isZNVLPFieldSpecified;
            }
            set
            {
                this.isZNVLPFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isNarcotic
        {
            get
            {
                return this.isNarcoticField;
            }
            set
            {
                this.isNarcoticField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isNarcoticSpecified
        {
            get
            {
                return this.isNarcoticFieldSpecified;
            }
            set
            {
                this.isNarcoticFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drugQuantityCustomersInfo", typeof(purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoDrugQuantityCustomersInfo))]
        [System.Xml.Serialization.XmlElementAttribute("positionPrice", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("pricePerUnit", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("quantityUndefined", typeof(purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoQuantityUndefined))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType35[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }

        /// <remarks/>
        public restrictionsInfoType restrictionsInfo
        {
            get
            {
                return this.restrictionsInfoField;
            }
            set
            {
                this.restrictionsInfoField = value;
            }
        }
    }
}
