namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeProducts {
        private zfcs_contract2015TypeProductsProductsChange productsChangeField;

        private bool quantityUndefinedSpecifiedField;

        private bool quantityUndefinedField;

        private zfcs_contract2015TypeProductsProduct[] productField;

        /// <remarks/>
        public zfcs_contract2015TypeProductsProductsChange productsChange {
            get {
                return this.productsChangeField;
            }
            set {
                this.productsChangeField = value;
            }
        }

        /// <remarks/>
        public bool quantityUndefinedSpecified {
            get {
                return this.quantityUndefinedSpecifiedField;
            }
            set {
                this.quantityUndefinedSpecifiedField = value;
            }
        }

        /// <remarks/>
        public bool quantityUndefined {
            get {
                return this.quantityUndefinedField;
            }
            set {
                this.quantityUndefinedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public zfcs_contract2015TypeProductsProduct[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }

    }
}
