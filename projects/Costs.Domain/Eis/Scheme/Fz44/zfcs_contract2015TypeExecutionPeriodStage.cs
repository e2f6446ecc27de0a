namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeExecutionPeriodStage {
        private System.DateTime endDateField;

        private bool sidSpecifiedField;

        private long sidField;

        private string externalSidField;

        private bool startDateSpecifiedField;

        private System.DateTime startDateField;

        private string stageNameField;

        /// <remarks/>
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }

        /// <remarks/>
        public bool sidSpecified {
            get {
                return this.sidSpecifiedField;
            }
            set {
                this.sidSpecifiedField = value;
            }
        }

        /// <remarks/>
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }

        /// <remarks/>
        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }

        /// <remarks/>
        public bool startDateSpecified {
            get {
                return this.startDateSpecifiedField;
            }
            set {
                this.startDateSpecifiedField = value;
            }
        }

        /// <remarks/>
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }

        /// <remarks/>
        public string stageName {
            get {
                return this.stageNameField;
            }
            set {
                this.stageNameField = value;
            }
        }

    }
}
