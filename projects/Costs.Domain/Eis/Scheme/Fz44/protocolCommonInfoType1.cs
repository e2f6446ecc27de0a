namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class protocolCommonInfoType1 {
        private string docNumberField;

        private System.DateTime signDTField;

        /// <remarks/>
        public string docNumber {
            get {
                return this.docNumberField;
            }
            set {
                this.docNumberField = value;
            }
        }

        /// <remarks/>
        public System.DateTime signDT {
            get {
                return this.signDTField;
            }
            set {
                this.signDTField = value;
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

        private string docNumberExternalField;

        /// <remarks/>
        public string docNumberExternal {
            get {
                return this.docNumberExternalField;
            }
            set {
                this.docNumberExternalField = value;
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
