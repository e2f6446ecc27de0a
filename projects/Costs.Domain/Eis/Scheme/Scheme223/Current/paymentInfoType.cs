namespace Costs.Eis.Scheme.Scheme223.Current
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class paymentInfoType
    {
        private long ordinalField;

        private System.DateTime paymentDateField;

        private decimal priceField;

        private currencyType currencyField;

        private decimal currencyRateField;

        private bool currencyRateFieldSpecified;

        private decimal rubPriceField;

        private bool rubPriceFieldSpecified;

        private bool prepaidField;

        private contractAcceptanceDocType[] contractAcceptanceDocsField;

        public long ordinal
        {
            get
            {
                return this.ordinalField;
            }
            set
            {
                this.ordinalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime paymentDate
        {
            get
            {
                return this.paymentDateField;
            }
            set
            {
                this.paymentDateField = value;
            }
        }

        public decimal price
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

        public currencyType currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        public decimal currencyRate
        {
            get
            {
                return this.currencyRateField;
            }
            set
            {
                this.currencyRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currencyRateSpecified
        {
            get
            {
                return this.currencyRateFieldSpecified;
            }
            set
            {
                this.currencyRateFieldSpecified = value;
            }
        }

        public decimal rubPrice
        {
            get
            {
                return this.rubPriceField;
            }
            set
            {
                this.rubPriceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rubPriceSpecified
        {
            get
            {
                return this.rubPriceFieldSpecified;
            }
            set
            {
                this.rubPriceFieldSpecified = value;
            }
        }

        public bool prepaid
        {
            get
            {
                return this.prepaidField;
            }
            set
            {
                this.prepaidField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("contractAcceptanceDoc", IsNullable = false)]
        public contractAcceptanceDocType[] contractAcceptanceDocs
        {
            get
            {
                return this.contractAcceptanceDocsField;
            }
            set
            {
                this.contractAcceptanceDocsField = value;
            }
        }
    }
}
