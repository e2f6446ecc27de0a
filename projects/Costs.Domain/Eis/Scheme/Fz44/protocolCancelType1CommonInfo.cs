namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/export/1")]
    public partial class protocolCancelType1CommonInfo {

        private System.DateTime publishDTInEISField;

        /// <remarks/>
        public System.DateTime publishDTInEIS {
            get {
                return this.publishDTInEISField;
            }
            set {
                this.publishDTInEISField = value;
            }
        }

        private bool publishDTInEISSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDTInEISSpecified {
            get {
                return this.publishDTInEISSpecifiedField;
            }
            set {
                this.publishDTInEISSpecifiedField = value;
            }
        }

        private string purchaseNumberField;

        /// <remarks/>
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }

        private string canceledProtocolNumberField;

        /// <remarks/>
        public string canceledProtocolNumber {
            get {
                return this.canceledProtocolNumberField;
            }
            set {
                this.canceledProtocolNumberField = value;
            }
        }

        private string hrefField;

        /// <remarks/>
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }

        private string hrefExternalField;

        /// <remarks/>
        public string hrefExternal {
            get {
                return this.hrefExternalField;
            }
            set {
                this.hrefExternalField = value;
            }
        }
    }
}
