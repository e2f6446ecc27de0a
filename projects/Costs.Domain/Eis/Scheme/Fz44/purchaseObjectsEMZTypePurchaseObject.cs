/*
 * Describes one general purchase object, read and written by XmlSerializer: identifiers, a
 * classifier choice, a unit reference, quantities, price text, flags and foreign-goods
 * restrictions. Each property maps to an element. The value-type members pair with XmlIgnore
 * Specified flags, which decide whether the value is written and record whether it was read. The
 * constructor presets isMedicalProduct to true, and that interacts with its Specified flag as
 * described at the constructor.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseObjectsEMZTypePurchaseObject
    {

        /// <summary>
        /// The long is written only when sidSpecified is true, and reading sets the flag when the
        /// element is present. That flag is the only way to tell a real 0 from a missing sid.
        /// </summary>
        private long sidField;

        private bool sidFieldSpecified;

        private string externalSidField;

        /// <summary>
        /// Item holds either a KTRU or an OKPD2 classifier object, and the serializer chooses the
        /// element name from its runtime type. A null Item omits both elements, and an object of
        /// any other type cannot be serialized.
        /// </summary>
        private object itemField;

        private string nameField;

        private OKEIRef oKEIField;

        /// <summary>
        /// Written as a customerQuantities wrapper with one customerQuantity child per entry. Null
        /// entries are not written as nil elements, and a null array leaves out the wrapper.
        /// </summary>
        private purchaseObjectsEMZTypePurchaseObjectCustomerQuantity[] customerQuantitiesField;

        /// <summary>
        /// price and sum are raw text. No code here parses them or checks that sum agrees with
        /// price and quantity, so format and consistency are left to the caller.
        /// </summary>
        private string priceField;

        /// <summary>
        /// The enum holds the value 0 when unset, so volumeSpecifyingMethodSpecified, not the
        /// value, decides whether the element is written.
        /// </summary>
        private volumeSpecifyingMethodEnum volumeSpecifyingMethodField;

        private bool volumeSpecifyingMethodFieldSpecified;

        private purchaseObjectsEMZTypePurchaseObjectTrademarkInfo trademarkInfoField;

        private string serviceMarksField;

        /// <summary>
        /// A nested object separate from customerQuantities; null omits it.
        /// </summary>
        private purchaseObjectsEMZTypePurchaseObjectQuantity quantityField;

        private string sumField;

        private bool isMedicalProductField;

        private bool isMedicalProductFieldSpecified;

        /// <summary>
        /// Follows the same Specified rule as volumeSpecifyingMethod: when absent it reads back as
        /// 0 with typeSpecified false.
        /// </summary>
        private productTypeEnumType typeField;

        private bool typeFieldSpecified;

        /// <summary>
        /// Uses the same restrictionsInfoType as the drug purchase object, so changes to that class
        /// affect both.
        /// </summary>
        private restrictionsInfoType restrictionsInfoField;

        /// <summary>
        /// isSoftware is written only when isSoftwareSpecified is true. A false value read from the
        /// document sets the flag, while a missing element leaves it unset.
        /// </summary>
        private bool isSoftwareField;

        private bool isSoftwareFieldSpecified;

        /// <summary>
        /// Presets isMedicalProduct to true without setting isMedicalProductSpecified. A new
        /// instance therefore writes no isMedicalProduct element until the flag is set. Reading a
        /// document that lacks the element leaves true with the flag false, and reading false sets
        /// both the value and the flag.
        /// </summary>
        public purchaseObjectsEMZTypePurchaseObject()
        {
            this.isMedicalProductField = true;
        }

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
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(purchaseObjectsEMZTypePurchaseObjectKTRU))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(purchaseObjectsEMZTypePurchaseObjectOKPD2))]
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
        public OKEIRef OKEI
        {
            get
            {
                return this.oKEIField;
            }
            set
            {
                this.oKEIField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("customerQuantity", IsNullable = false)]
        public purchaseObjectsEMZTypePurchaseObjectCustomerQuantity[] customerQuantities
        {
            get
            {
                return this.customerQuantitiesField;
            }
            set
            {
                this.customerQuantitiesField = value;
            }
        }

        /// <remarks/>
        public string price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        /// <remarks/>
        public volumeSpecifyingMethodEnum volumeSpecifyingMethod
        {
            get
            {
                return this.volumeSpecifyingMethodField;
            }
            set
            {
                this.volumeSpecifyingMethodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volumeSpecifyingMethodSpecified
        {
            get
            {
                return this.volumeSpecifyingMethodFieldSpecified;
            }
            set
            {
                this.volumeSpecifyingMethodFieldSpecified = value;
            }
        }

        /// <remarks/>
        public purchaseObjectsEMZTypePurchaseObjectTrademarkInfo trademarkInfo
        {
            get
            {
                return this.trademarkInfoField;
            }
            set
            {
                this.trademarkInfoField = value;
            }
        }

        /// <remarks/>
        public string serviceMarks
        {
            get
            {
                return this.serviceMarksField;
            }
            set
            {
                this.serviceMarksField = value;
            }
        }

        /// <remarks/>
        public purchaseObjectsEMZTypePurchaseObjectQuantity quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        /// <remarks/>
        public string sum
        {
            get
            {
                return this.sumField;
            }
            set
            {
                this.sumField = value;
            }
        }

        /// <remarks/>
        public bool isMedicalProduct
        {
            get
            {
                return this.isMedicalProductField;
            }
            set
            {
                this.isMedicalProductField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMedicalProductSpecified
        {
            get
            {
                return this.isMedicalProductFieldSpecified;
            }
            set
            {
                this.isMedicalProductFieldSpecified = value;
            }
        }

        /// <remarks/>
        public productTypeEnumType type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified
        {
            get
            {
                return this.typeFieldSpecified;
            }
            set
            {
                this.typeFieldSpecified = value;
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

        /// <remarks/>
        public bool isSoftware
        {
            get
            {
                return this.isSoftwareField;
            }
            set
            {
                this.isSoftwareField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSoftwareSpecified
        {
            get
            {
                return this.isSoftwareFieldSpecified;
            }
            set
            {
                this.isSoftwareFieldSpecified = value;
            }
        }
    }
}
