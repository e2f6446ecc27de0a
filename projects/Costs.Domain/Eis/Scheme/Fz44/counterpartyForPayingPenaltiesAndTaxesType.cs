namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class counterpartyForPayingPenaltiesAndTaxesType {
        private accountDetailsType[] counterpartyAccountsDetailsField;

        private object ItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("counterpartyAccountDetails", IsNullable=false)]
        public accountDetailsType[] counterpartyAccountsDetails {
            get {
                return this.counterpartyAccountsDetailsField;
            }
            set {
                this.counterpartyAccountsDetailsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("payingPenaltiesInfo", typeof(counterpartyForPayingPenaltiesAndTaxesTypePayingPenaltiesInfo))]
        [System.Xml.Serialization.XmlElementAttribute("payingTaxesInfo", typeof(counterpartyForPayingPenaltiesAndTaxesTypePayingTaxesInfo))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

    }
}
