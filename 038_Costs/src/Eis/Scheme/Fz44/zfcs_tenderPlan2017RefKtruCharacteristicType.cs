namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_tenderPlan2017RefKtruCharacteristicType {
        private zfcs_tenderPlan2017RefKtruCharacteristicTypeCode codeField;

        private zfcs_tenderPlan2017RefKtruCharacteristicTypeName nameField;

        private string typeField;

        private bool kindSpecifiedField;

        private string kindField;

        private string valuesField;

        /// <remarks/>
        public zfcs_tenderPlan2017RefKtruCharacteristicTypeCode code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public zfcs_tenderPlan2017RefKtruCharacteristicTypeName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public bool kindSpecified {
            get {
                return this.kindSpecifiedField;
            }
            set {
                this.kindSpecifiedField = value;
            }
        }

        /// <remarks/>
        public string kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }

        /// <remarks/>
        public string values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }

    }
}
