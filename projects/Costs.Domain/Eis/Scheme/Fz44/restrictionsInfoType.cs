/*
 * Holds four optional restriction flags and a reason text, and is used by both kinds of purchase
 * object. Each bool pairs with an XmlIgnore Specified flag that XmlSerializer consults on write
 * and sets on read, because a bool alone cannot show whether its element was present. The reason
 * is a plain string written whenever it is non-null. Nothing here links the reason to
 * isImposibilityProhibition or checks the flags against each other.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    /// Ограничения на допуск иностранных товаров
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class restrictionsInfoType
    {

        /// <summary>
        /// Example: setting isProhibitionForeignPurchaseObjects to true without
        /// isProhibitionForeignPurchaseObjectsSpecified writes nothing, while setting both writes
        /// the element with true. Reading an element with false gives false with the flag true, and
        /// a missing element gives false with the flag false.
        /// </summary>
        private bool isProhibitionForeignPurchaseObjectsField;

        private bool isProhibitionForeignPurchaseObjectsFieldSpecified;

        /// <summary>
        /// Uses the same Specified pairing. A caller building this object must set each flag it
        /// wants written, because no constructor presets any of them.
        /// </summary>
        private bool isRestrictForeignPurchaseObjectsField;

        private bool isRestrictForeignPurchaseObjectsFieldSpecified;

        /// <summary>
        /// The isPreferenseRF name must match the XML element name exactly, because XmlSerializer
        /// matches elements by property name here. Renaming the property would stop it from reading
        /// existing documents.
        /// </summary>
        private bool isPreferenseRFPurchaseObjectsField;

        private bool isPreferenseRFPurchaseObjectsFieldSpecified;

        /// <summary>
        /// Also paired with a Specified flag. reasonImposibilityProhibition is independent of this
        /// flag and is written whenever it is non-null, whatever this flag holds.
        /// </summary>
        private bool isImposibilityProhibitionField;

        private bool isImposibilityProhibitionFieldSpecified;

        private string reasonImposibilityProhibitionField;

        /// <remarks/>
        public bool isProhibitionForeignPurchaseObjects
        {
            get
            {
                return this.isProhibitionForeignPurchaseObjectsField;
            }
            set
            {
                this.isProhibitionForeignPurchaseObjectsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isProhibitionForeignPurchaseObjectsSpecified
        {
            get
            {
                return this.isProhibitionForeignPurchaseObjectsFieldSpecified;
            }
            set
            {
                this.isProhibitionForeignPurchaseObjectsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isRestrictForeignPurchaseObjects
        {
            get
            {
                return this.isRestrictForeignPurchaseObjectsField;
            }
            set
            {
                this.isRestrictForeignPurchaseObjectsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRestrictForeignPurchaseObjectsSpecified
        {
            get
            {
                return this.isRestrictForeignPurchaseObjectsFieldSpecified;
            }
            set
            {
                this.isRestrictForeignPurchaseObjectsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isPreferenseRFPurchaseObjects
        {
            get
            {
                return this.isPreferenseRFPurchaseObjectsField;
            }
            set
            {
                this.isPreferenseRFPurchaseObjectsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPreferenseRFPurchaseObjectsSpecified
        {
            get
            {
                return this.isPreferenseRFPurchaseObjectsFieldSpecified;
            }
            set
            {
                this.isPreferenseRFPurchaseObjectsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isImposibilityProhibition
        {
            get
            {
                return this.isImposibilityProhibitionField;
            }
            set
            {
                this.isImposibilityProhibitionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isImposibilityProhibitionSpecified
        {
            get
            {
                return this.isImposibilityProhibitionFieldSpecified;
            }
            set
            {
                this.isImposibilityProhibitionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string reasonImposibilityProhibition
        {
            get
            {
                return this.reasonImposibilityProhibitionField;
            }
            set
            {
                this.reasonImposibilityProhibitionField = value;
            }
        }
    }
}
