/*
 * Extends drugInfoEMZType with quantity and price figures for the drug chosen in drugsInfo, and
 * the inherited members are serialized before these. XmlSerializer parses and writes the decimal
 * figures in XML number format, each guarded by a Specified flag. averagePriceTotal stays raw text
 * with no parsing.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseDrugObjectsEMZInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfo : drugInfoEMZType
    {

        /// <summary>
        /// drugQuantity is written only when drugQuantitySpecified is true. Setting drugQuantity to
        /// 5 without the flag writes nothing, and reading a document without the element leaves 0
        /// with the flag false.
        /// </summary>
        private decimal drugQuantityField;

        private bool drugQuantityFieldSpecified;

        private decimal averagePriceValueField;

        private bool averagePriceValueFieldSpecified;

        /// <summary>
        /// Kept as a string, so no numeric check or rounding happens here. Nothing ties it to
        /// averagePriceValue times drugQuantity, and callers that need a number must parse it
        /// themselves.
        /// </summary>
        private string averagePriceTotalField;

        /// <summary>
        /// Follows the same Specified rule as the other decimals: a limit of 0 is written only when
        /// limPriceValuePerUnitSpecified is true.
        /// </summary>
        private decimal limPriceValuePerUnitField;

        private bool limPriceValuePerUnitFieldSpecified;

        /// <remarks/>
        public decimal drugQuantity
        {
            get
            {
                return this.drugQuantityField;
            }
            set
            {
                this.drugQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drugQuantitySpecified
        {
            get
            {
                return this.drugQuantityFieldSpecified;
            }
            set
            {
                this.drugQuantityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal averagePriceValue
        {
            get
            {
                return this.averagePriceValueField;
            }
            set
            {
                this.averagePriceValueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool averagePriceValueSpecified
        {
            get
            {
                return this.averagePriceValueFieldSpecified;
            }
            set
            {
                this.averagePriceValueFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string averagePriceTotal
        {
            get
            {
                return this.averagePriceTotalField;
            }
            set
            {
                this.averagePriceTotalField = value;
            }
        }

        /// <remarks/>
        public decimal limPriceValuePerUnit
        {
            get
            {
                return this.limPriceValuePerUnitField;
            }
            set
            {
                this.limPriceValuePerUnitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limPriceValuePerUnitSpecified
        {
            get
            {
                return this.limPriceValuePerUnitFieldSpecified;
            }
            set
            {
                this.limPriceValuePerUnitFieldSpecified = value;
            }
        }
    }
}
