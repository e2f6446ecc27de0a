namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_releasePurchaseDocumentationTypePayInfo {

        private zfcs_currencyRef payCurrencyField;

        /// <remarks/>
        public zfcs_currencyRef payCurrency {
            get {
                return this.payCurrencyField;
            }
            set {
                this.payCurrencyField = value;
            }
        }

        private string amountField;

        /// <remarks/>
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }

        private string procedureInfoField;

        /// <remarks/>
        public string procedureInfo {
            get {
                return this.procedureInfoField;
            }
            set {
                this.procedureInfoField = value;
            }
        }

        private string bikField;

        /// <remarks/>
        public string bik {
            get {
                return this.bikField;
            }
            set {
                this.bikField = value;
            }
        }

        private string personalAccountField;

        /// <remarks/>
        public string personalAccount {
            get {
                return this.personalAccountField;
            }
            set {
                this.personalAccountField = value;
            }
        }

        private string settlementAccountField;

        /// <remarks/>
        public string settlementAccount {
            get {
                return this.settlementAccountField;
            }
            set {
                this.settlementAccountField = value;
            }
        }
    }
}
