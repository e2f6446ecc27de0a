namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_placementResultType {
        private zfcs_placementResultTypeApplication[] applicationsField;

        private string purchaseNumberField;

        private System.DateTime createDateField;

        private zfcs_placementResultEnum resultField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("application", IsNullable=false)]
        public zfcs_placementResultTypeApplication[] applications {
            get {
                return this.applicationsField;
            }
            set {
                this.applicationsField = value;
            }
        }

        /// <remarks/>
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }

        /// <remarks/>
        public System.DateTime createDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }

        /// <remarks/>
        public zfcs_placementResultEnum result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        private string protocolNumberField;

        /// <remarks/>
        public string protocolNumber {
            get {
                return this.protocolNumberField;
            }
            set {
                this.protocolNumberField = value;
            }
        }


        private string lotNumberField;

        /// <remarks/>
        public string lotNumber {
            get {
                return this.lotNumberField;
            }
            set {
                this.lotNumberField = value;
            }
        }

        private string foundationProtocolNumberField;

        /// <remarks/>
        public string foundationProtocolNumber {
            get {
                return this.foundationProtocolNumberField;
            }
            set {
                this.foundationProtocolNumberField = value;
            }
        }

        private int versionNumberField;

        /// <remarks/>
        public int versionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }

        private bool procedurelFailedField;

        /// <remarks/>
        public bool procedurelFailed {
            get {
                return this.procedurelFailedField;
            }
            set {
                this.procedurelFailedField = value;
            }
        }

        private zfcs_abandonedReasonType abandonedReasonField;

        /// <remarks/>
        public zfcs_abandonedReasonType abandonedReason {
            get {
                return this.abandonedReasonField;
            }
            set {
                this.abandonedReasonField = value;
            }
        }

        private bool resultSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resultSpecified {
            get {
                return this.resultSpecifiedField;
            }
            set {
                this.resultSpecifiedField = value;
            }
        }

        private schemeVersionType schemeVersionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public schemeVersionType schemeVersion {
            get {
                return this.schemeVersionField;
            }
            set {
                this.schemeVersionField = value;
            }
        }
    }
}
