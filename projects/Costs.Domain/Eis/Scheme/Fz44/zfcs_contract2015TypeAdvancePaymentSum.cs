namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeAdvancePaymentSum {
        private bool sumInPercentsSpecifiedField;

        private decimal sumInPercentsField;

        private string priceValueField;

        /// <remarks/>
        public bool sumInPercentsSpecified {
            get {
                return this.sumInPercentsSpecifiedField;
            }
            set {
                this.sumInPercentsSpecifiedField = value;
            }
        }

        /// <remarks/>
        public decimal sumInPercents {
            get {
                return this.sumInPercentsField;
            }
            set {
                this.sumInPercentsField = value;
            }
        }

        /// <remarks/>
        public string priceValue {
            get {
                return this.priceValueField;
            }
            set {
                this.priceValueField = value;
            }
        }

    }
}
