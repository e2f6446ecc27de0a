namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_documentationEAType {
        private bool purchaseObjectsCh9St37Field;

        private bool modifiableField;

        private bool onesideRejectionCh9St95Field;

        private zfcs_documentationEATypeClarificationInfo clarificationInfoField;


        /// <remarks/>
        public bool purchaseObjectsCh9St37 {
            get {
                return this.purchaseObjectsCh9St37Field;
            }
            set {
                this.purchaseObjectsCh9St37Field = value;
            }
        }

        /// <remarks/>
        public bool modifiable {
            get {
                return this.modifiableField;
            }
            set {
                this.modifiableField = value;
            }
        }

        /// <remarks/>
        public bool onesideRejectionCh9St95 {
            get {
                return this.onesideRejectionCh9St95Field;
            }
            set {
                this.onesideRejectionCh9St95Field = value;
            }
        }

        /// <remarks/>
        public zfcs_documentationEATypeClarificationInfo clarificationInfo {
            get {
                return this.clarificationInfoField;
            }
            set {
                this.clarificationInfoField = value;
            }
        }

    }
}
