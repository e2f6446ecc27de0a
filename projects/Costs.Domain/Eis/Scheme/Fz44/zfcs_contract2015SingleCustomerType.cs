namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015SingleCustomerType {
        private zfcs_contract2015SingleCustomerTypeReason reasonField;

        private string reportBaseField;

        /// <remarks/>
        public zfcs_contract2015SingleCustomerTypeReason reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }

        /// <remarks/>
        public string reportBase {
            get {
                return this.reportBaseField;
            }
            set {
                this.reportBaseField = value;
            }
        }
    }
}
