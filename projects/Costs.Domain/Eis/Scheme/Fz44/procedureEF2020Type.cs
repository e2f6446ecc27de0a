namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class procedureEF2020Type {
        private procedureCollecting2020Type collectingInfoField;

        private bool biddingDateSpecifiedField;

        private System.DateTime biddingDateField;

        private System.DateTime summarizingDateField;

        private string additionalInfoField;

        /// <remarks/>
        public procedureCollecting2020Type collectingInfo {
            get {
                return this.collectingInfoField;
            }
            set {
                this.collectingInfoField = value;
            }
        }

        /// <remarks/>
        public bool biddingDateSpecified {
            get {
                return this.biddingDateSpecifiedField;
            }
            set {
                this.biddingDateSpecifiedField = value;
            }
        }

        /// <remarks/>
        public System.DateTime biddingDate {
            get {
                return this.biddingDateField;
            }
            set {
                this.biddingDateField = value;
            }
        }

        /// <remarks/>
        public System.DateTime summarizingDate {
            get {
                return this.summarizingDateField;
            }
            set {
                this.summarizingDateField = value;
            }
        }

        /// <remarks/>
        public string additionalInfo {
            get {
                return this.additionalInfoField;
            }
            set {
                this.additionalInfoField = value;
            }
        }

    }
}
