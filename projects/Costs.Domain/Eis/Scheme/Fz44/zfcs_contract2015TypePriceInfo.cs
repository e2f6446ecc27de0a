namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypePriceInfo {
        private ItemsChoiceType4[] ItemsElementNameField;

        private object[] ItemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType4[] ItemsElementName {
            get {
                return this.ItemsElementNameField;
            }
            set {
                this.ItemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("amountsReducedByTaxes", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(zfcs_currencyRef))]
        [System.Xml.Serialization.XmlElementAttribute("currencyRate", typeof(zfcs_currencyRateContract2015))]
        [System.Xml.Serialization.XmlElementAttribute("isWithHoldingUnfulfilledClaimsPenalties", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("maxPriceAndPriceFormulaSpecified", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("price", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("priceFormula", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("priceRUR", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("priceType", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("priceVAT", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("priceVATRUR", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("PriceType", typeof(electronicContractPriceType))]
        [System.Xml.Serialization.XmlElementAttribute("PriceWithoutVAT", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }

    }
}
