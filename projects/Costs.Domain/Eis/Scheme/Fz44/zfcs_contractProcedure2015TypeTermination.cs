namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedure2015TypeTermination {
        private string paidField;

        private System.DateTime terminationDateField;

        private string reasonInfoField;

        private zfcs_contractProcedure2015TypeTerminationReason reasonField;

        private zfcs_contractProcedure2015TypeTerminationDocTermination docTerminationField;

        private System.DateTime decisionDateField;

        private bool decisionDateFieldSpecified;

        /// <remarks/>
        public string paid {
            get {
                return this.paidField;
            }
            set {
                this.paidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime terminationDate {
            get {
                return this.terminationDateField;
            }
            set {
                this.terminationDateField = value;
            }
        }

        /// <remarks/>
        public string reasonInfo {
            get {
                return this.reasonInfoField;
            }
            set {
                this.reasonInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypeTerminationReason reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }

        /// <remarks/>
        public zfcs_contractProcedure2015TypeTerminationDocTermination docTermination {
            get {
                return this.docTerminationField;
            }
            set {
                this.docTerminationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime decisionDate {
            get {
                return this.decisionDateField;
            }
            set {
                this.decisionDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool decisionDateSpecified {
            get {
                return this.decisionDateFieldSpecified;
            }
            set {
                this.decisionDateFieldSpecified = value;
            }
        }
    }
}
