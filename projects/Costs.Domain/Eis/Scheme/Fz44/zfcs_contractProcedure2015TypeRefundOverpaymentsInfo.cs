namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeRefundOverpaymentsInfo {
        private zfcs_contractProcedure2015TypeRefundOverpaymentsInfoRefundOverpaymentInfo[] refundOverpaymentInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("refundOverpaymentInfo")]
        public zfcs_contractProcedure2015TypeRefundOverpaymentsInfoRefundOverpaymentInfo[] refundOverpaymentInfo {
            get {
                return this.refundOverpaymentInfoField;
            }
            set {
                this.refundOverpaymentInfoField = value;
            }
        }
    }
}
