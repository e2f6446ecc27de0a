namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeRefundOverpaymentsInfoRefundOverpaymentInfoAmountOverpaidInfo {
        private System.DateTime overpaidDateField;

        private string amountOverpaidSumField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime overpaidDate {
            get {
                return this.overpaidDateField;
            }
            set {
                this.overpaidDateField = value;
            }
        }

        /// <remarks/>
        public string amountOverpaidSum {
            get {
                return this.amountOverpaidSumField;
            }
            set {
                this.amountOverpaidSumField = value;
            }
        }
    }
}
