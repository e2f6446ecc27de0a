namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_appRejectedReasonType {
        private zfcs_appRejectedReasonTypeNsiRejectReason nsiRejectReasonField;

        /// <remarks/>
        public zfcs_appRejectedReasonTypeNsiRejectReason nsiRejectReason {
            get {
                return this.nsiRejectReasonField;
            }
            set {
                this.nsiRejectReasonField = value;
            }
        }

        private string explanationField;

        /// <remarks/>
        public string explanation {
            get {
                return this.explanationField;
            }
            set {
                this.explanationField = value;
            }
        }
    }
}
