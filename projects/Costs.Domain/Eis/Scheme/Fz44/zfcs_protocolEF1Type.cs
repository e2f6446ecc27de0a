namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_protocolEF1Type {
        private zfcs_protocolEF1TypeProtocolLot protocolLotField;

        private string protocolNumberField;

        private System.DateTime signDateField;

        private System.DateTime publishDateField;

        /// <remarks/>
        public zfcs_protocolEF1TypeProtocolLot protocolLot {
            get {
                return this.protocolLotField;
            }
            set {
                this.protocolLotField = value;
            }
        }

        /// <remarks/>
        public string protocolNumber {
            get {
                return this.protocolNumberField;
            }
            set {
                this.protocolNumberField = value;
            }
        }

        /// <remarks/>
        public System.DateTime signDate {
            get {
                return this.signDateField;
            }
            set {
                this.signDateField = value;
            }
        }

        /// <remarks/>
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }

        private string purchaseNumberField;

        private bool idSpecifiedField;

        private long idField;

        /// <remarks/>
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idSpecifiedField;
            }
            set {
                this.idSpecifiedField = value;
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

    }
}
