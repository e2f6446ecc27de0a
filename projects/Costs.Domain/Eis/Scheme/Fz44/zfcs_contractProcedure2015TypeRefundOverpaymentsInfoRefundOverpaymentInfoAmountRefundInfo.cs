namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeRefundOverpaymentsInfoRefundOverpaymentInfoAmountRefundInfo {
        private System.DateTime refundDateField;

        private string amountRefundSumField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime refundDate {
            get {
                return this.refundDateField;
            }
            set {
                this.refundDateField = value;
            }
        }

        /// <remarks/>
        public string amountRefundSum {
            get {
                return this.amountRefundSumField;
            }
            set {
                this.amountRefundSumField = value;
            }
        }
    }
}
