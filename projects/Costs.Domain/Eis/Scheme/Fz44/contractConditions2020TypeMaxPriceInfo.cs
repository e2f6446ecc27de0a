using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class contractConditions2020TypeMaxPriceInfo
    {

        private string maxPriceField;

        private currencyRef currencyField;

        private bool interbudgetaryTransferField;

        private bool interbudgetaryTransferFieldSpecified;

        private purchaseIsMaxPriceCurrencyType isMaxPriceCurrencyField;

        private bool isContractPriceFormulaField;

        private bool isContractPriceFormulaFieldSpecified;

        public string maxPrice
        {
            get
            {
                return this.maxPriceField;
            }
            set
            {
                this.maxPriceField = value;
            }
        }

        public currencyRef currency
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

        public bool interbudgetaryTransfer
        {
            get
            {
                return this.interbudgetaryTransferField;
            }
            set
            {
                this.interbudgetaryTransferField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interbudgetaryTransferSpecified
        {
            get
            {
                return this.interbudgetaryTransferFieldSpecified;
            }
            set
            {
                this.interbudgetaryTransferFieldSpecified = value;
            }
        }

        public purchaseIsMaxPriceCurrencyType isMaxPriceCurrency
        {
            get
            {
                return this.isMaxPriceCurrencyField;
            }
            set
            {
                this.isMaxPriceCurrencyField = value;
            }
        }

        public bool isContractPriceFormula
        {
            get
            {
                return this.isContractPriceFormulaField;
            }
            set
            {
                this.isContractPriceFormulaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isContractPriceFormulaSpecified
        {
            get
            {
                return this.isContractPriceFormulaFieldSpecified;
            }
            set
            {
                this.isContractPriceFormulaFieldSpecified = value;
            }
        }
    }

}
