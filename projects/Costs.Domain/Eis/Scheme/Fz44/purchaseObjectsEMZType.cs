/*
 * Acts as the container for general purchase objects: a flat sequence of purchaseObject elements
 * plus totalSum and totalSumCurrency as raw text. The array is written without a wrapper, so on
 * read XmlSerializer collects every purchaseObject sibling into it, and a null array writes none.
 * Nothing here adds up the objects' sum values or checks the currency, so the stored total is
 * exactly what was read or set.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    /// Информация об объектах закупки
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/common/1")]
    [Serializable]
    public class purchaseObjectsEMZType
    {

        private purchaseObjectsEMZTypePurchaseObject[] purchaseObjectField;

        private string totalSumField;

        private string totalSumCurrencyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("purchaseObject")]
        public purchaseObjectsEMZTypePurchaseObject[] purchaseObject
        {
            get
            {
                return this.purchaseObjectField;
            }
            set
            {
                this.purchaseObjectField = value;
            }
        }

        /// <remarks/>
        public string totalSum
        {
            get
            {
                return this.totalSumField;
            }
            set
            {
                this.totalSumField = value;
            }
        }

        /// <remarks/>
        public string totalSumCurrency
        {
            get
            {
                return this.totalSumCurrencyField;
            }
            set
            {
                this.totalSumCurrencyField = value;
            }
        }
    }
}
