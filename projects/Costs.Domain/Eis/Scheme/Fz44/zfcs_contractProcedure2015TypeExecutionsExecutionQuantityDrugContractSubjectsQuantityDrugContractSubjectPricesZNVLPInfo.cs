namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubjectPricesZNVLPInfo {
        private string maxSalesPriceField;

        private string actualSalesPriceField;

        private string wholesaleAllowancesRURField;

        private decimal wholesaleAllowancesInProcentField;

        private bool wholesaleAllowancesInProcentFieldSpecified;

        /// <remarks/>
        public string maxSalesPrice {
            get {
                return this.maxSalesPriceField;
            }
            set {
                this.maxSalesPriceField = value;
            }
        }

        /// <remarks/>
        public string actualSalesPrice {
            get {
                return this.actualSalesPriceField;
            }
            set {
                this.actualSalesPriceField = value;
            }
        }

        /// <remarks/>
        public string wholesaleAllowancesRUR {
            get {
                return this.wholesaleAllowancesRURField;
            }
            set {
                this.wholesaleAllowancesRURField = value;
            }
        }

        /// <remarks/>
        public decimal wholesaleAllowancesInProcent {
            get {
                return this.wholesaleAllowancesInProcentField;
            }
            set {
                this.wholesaleAllowancesInProcentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wholesaleAllowancesInProcentSpecified {
            get {
                return this.wholesaleAllowancesInProcentFieldSpecified;
            }
            set {
                this.wholesaleAllowancesInProcentFieldSpecified = value;
            }
        }
    }
}
