namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeRefundOverpaymentsInfoRefundOverpaymentInfo {
        private zfcs_contractProcedure2015TypeRefundOverpaymentsInfoRefundOverpaymentInfoAmountOverpaidInfo[] amountOverpaidsInfoField;

        private zfcs_contractProcedure2015TypeRefundOverpaymentsInfoRefundOverpaymentInfoAmountRefundInfo[] amountRefundsInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("amountOverpaidInfo", IsNullable=false)]
        public zfcs_contractProcedure2015TypeRefundOverpaymentsInfoRefundOverpaymentInfoAmountOverpaidInfo[] amountOverpaidsInfo {
            get {
                return this.amountOverpaidsInfoField;
            }
            set {
                this.amountOverpaidsInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("amountRefundInfo", IsNullable=false)]
        public zfcs_contractProcedure2015TypeRefundOverpaymentsInfoRefundOverpaymentInfoAmountRefundInfo[] amountRefundsInfo {
            get {
                return this.amountRefundsInfoField;
            }
            set {
                this.amountRefundsInfoField = value;
            }
        }
    }
}
